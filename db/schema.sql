-- 汎用マスタ (the code master): every screen's data. Loading this file again keeps what is stored.
CREATE TABLE IF NOT EXISTS mst_hanyo (
    mst_kbn  varchar(10)  NOT NULL,
    han_cd   varchar(20)  NOT NULL,
    han_name varchar(100),
    koumoku1 varchar(100),
    koumoku2 varchar(100),
    koumoku3 varchar(100),
    koumoku4 varchar(100),
    koumoku5 varchar(100),
    koumoku6 varchar(100),
    koumoku7 varchar(100),
    koumoku8 varchar(100),
    koumoku9 varchar(100),
    sort_key integer,
    del_flg  char(1)      NOT NULL DEFAULT '0',
    id_user  varchar(20),
    PRIMARY KEY (mst_kbn, han_cd)
);

-- 00R: the categories. 99: imp-v1090 / exp-v1090 named 1 show BASV1090's SF2 / SF8.
INSERT INTO mst_hanyo (mst_kbn, han_cd, han_name, sort_key) VALUES
    ('00R', '14', '商品分類', 1),
    ('00R', '15', '受注分類', 2),
    ('00R', '44', '単位', 3),
    ('00R', '56', '文言', 4),
    ('00R', '99', 'システム設定', 5),
    ('99', 'imp-v1090', '1', 1),
    ('99', 'exp-v1090', '1', 2)
ON CONFLICT DO NOTHING;
