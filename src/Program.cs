/*
 * Starts the program by passing the first argument, the second argument or "" when it is absent,
 * and "" to BASV1090Util.showAppLoop.
 */
using System;

namespace torrelio
{
    static class Program
    {
        /// <summary>
        /// 引数の画面ID(と任意のコード)の画面を開きます。例: torrelio.exe BASV1090
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            BASV1090Util.showAppLoop(args[0], args.Length > 1 ? args[1] : "", "");
        }
    }
}
