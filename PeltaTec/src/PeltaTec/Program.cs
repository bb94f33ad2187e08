using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using PeltaTec.Properties;
using System.Reflection;

namespace PeltaTec
{
    static class Program
    {
        /// <summary>
        /// Created in Main before any form runs, so code that runs under MainForm can read it.
        /// </summary>
        public static AppSetting G_appSetting;

        /// <summary>
        /// NativeMethodによるメソッド呼び出し用
        /// </summary>
        //x64 Install
        [DllImport( "GridBlockGeneratorAndGridTiffMaker.dll" )]
        public static extern int GridBlockGeneratorAndGridTiffMaker( string csvFilePath );
        /// <summary>
        /// NativeMethodによるメソッド呼び出し用
        /// </summary>
        [DllImport( "GridBlockGeneratorAndGridTiffMaker.dll" )]
        public static extern int GetVersionInfoOfTiffDll();

        //x86 Install
        /// <summary>
        /// NativeMethodによるメソッド呼び出し用
        /// </summary>
        [DllImport( "GridBlockGeneratorAndGridTiffMaker3x3.dll" )]
        public static extern int GridBlockGeneratorAndGridTiffMaker3x3( string csvFilePath );
        /// <summary>
        /// NativeMethodによるメソッド呼び出し用
        /// </summary>
        [DllImport( "GridBlockGeneratorAndGridTiffMaker3x3.dll" )]
        public static extern int GetVersionInfoOfTiffDll3x3();

        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {

            string app = @"AuthoringTool";

            // A named mutex is shared by every process that opens the same name, which is what
            // lets a second launch detect the first.
            System.Threading.Mutex Mts = new System.Threading.Mutex( false, app );

            bool HasHandle = false;
            try
            {
                try
                {
                    // A timeout of zero returns at once with false when another process owns the
                    // mutex.
                    HasHandle = Mts.WaitOne( 0, false );
                }
                catch( System.Threading.AbandonedMutexException )
                {
                    // The previous owner ended without releasing the mutex; this thread gains
                    // ownership anyway, so startup goes on.
                    HasHandle = true;
                }

                if( !HasHandle )
                {
                    // Returning here still runs the finally block, which closes the handle without
                    // releasing a mutex this process never owned.
                    return;
                }

                G_appSetting = new AppSetting();

                Assembly asm;
                Version verObj;
                asm = Assembly.GetExecutingAssembly();
                verObj = asm.GetName().Version;
                G_appSetting.VerStr = "Ver" + verObj.ToString();

                Assembly entryAsm;
                entryAsm = Assembly.GetEntryAssembly();

                G_appSetting.Copyright = "-";
                object[] objAttrCopyRights;
                //著作権表示の取得
                objAttrCopyRights = asm.GetCustomAttributes( typeof( AssemblyCopyrightAttribute ), false );
                if( objAttrCopyRights != null && objAttrCopyRights.Length > 0 )
                {
                    G_appSetting.Copyright = ( ( AssemblyCopyrightAttribute )objAttrCopyRights[0] ).Copyright;
                }

                TalmeRia.ExCollection resultCollection = new TalmeRia.ExCollection();
                string resultPath = string.Empty;
                // On failure, each entry of resultCollection is put on its own line after a
                // leading newline, and " is not found!" goes after the last one.
                if( !G_appSetting.CheckRequiredFile( ref resultCollection ) )
                {
                    resultPath = Environment.NewLine;
                    for( int i = 0; i < resultCollection.Count; i++ )
                    {
                        resultPath += ( string )resultCollection[i] + Environment.NewLine;
                    }
                    resultPath += " is not found!";
                    G_appSetting.Msg_Error( "", resultPath );
                    return;
                }
                resultPath = G_appSetting.CheckRequiredDllFile();
                // An empty string means no DLL was reported missing.
                if( resultPath != string.Empty )
                {
                    resultPath += " is not found!";
                    G_appSetting.Msg_Error( "", resultPath );
                    return;
                }
                if( G_appSetting.ReadIni() )
                {
                    // Visual styles and the text rendering default must be set before the first
                    // window is created; setting the rendering default after that throws.
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault( false );
                    // ThreadException catches exceptions thrown in UI event handlers, while
                    // UnhandledException reports exceptions from other threads, and its handler
                    // cannot stop the process from ending.
                    Application.ThreadException += new System.Threading.ThreadExceptionEventHandler( Application_ThreadException );
                    System.Threading.Thread.GetDomain().UnhandledException += new UnhandledExceptionEventHandler( Program_UnhandledException );

                    //複数立ち上がらないようにする
                    Instantiate iOne = new Instantiate();
                    // A false result from the second instance check ends startup without opening
                    // any window.
                    if( false == iOne.IsActivate() )
                    {
                        return;
                    }

                    G_appSetting.UserLicense.OpenLicense();
                    // Blocks until MainForm closes, so the mutex stays owned for the whole run.
                    Application.Run( new MainForm() );
                }
                else
                {
                    G_appSetting.Msg_Error( "", "Read file failure." );
                }
            }
            catch( Exception ex )
            {
                // Catches exceptions thrown during startup and any that escape Application.Run,
                // then shows the message with both the exception's and the current stack trace.
                string message =
                    ex.Message + Environment.NewLine + Environment.NewLine
                    + "---------------------------------------------------" + Environment.NewLine
                    + "EXCEPTION スタックトレース :" + Environment.NewLine
                    + ex.StackTrace + Environment.NewLine + Environment.NewLine
                    + "環境　スタックトレース :" + Environment.NewLine
                    + Environment.StackTrace + Environment.NewLine;

                MessageBox.Show( message, "実行時エラー", MessageBoxButtons.OK, MessageBoxIcon.Error );
            }
            finally
            {
                if( HasHandle )
                {
                    // The mutex is released only when owned, because releasing a mutex this thread
                    // does not own throws.
                    Mts.ReleaseMutex();
                }
                Mts.Close();
            }
        }
        /// <summary>
        /// 未処理例外発生時の処理をします
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">未処理例外発生時データ</param>
        static void Program_UnhandledException( object sender, UnhandledExceptionEventArgs e )
        {
            // The exception object can be something other than an Exception, and then no message
            // is shown.
            Exception ex = e.ExceptionObject as Exception;
            if( ex != null )
            {
                ShowErrorMessage( ex, "Application_UnhandledExceptionによる例外通知です。" );
            }
        }

        /// <summary>
        /// スレッド上で未処理の例外発生時の処理をします
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">スレッド例外発生時データ</param>
        static void Application_ThreadException( object sender, System.Threading.ThreadExceptionEventArgs e )
        {
            ShowErrorMessage( e.Exception, "Application_ThreadExceptionによる例外通知です。" );
        }

        /// <summary>
        /// 例外情報のメッセージを表示します
        /// </summary>
        /// <param name="ex">例外情報</param>
        /// <param name="extraMessage">表示する追加文字列</param>
        static void ShowErrorMessage( Exception ex, string extraMessage )
        {
            string message =
                extraMessage + Environment.NewLine + Environment.NewLine
                + "---------------------------------------------------" + Environment.NewLine
                + "エラーが発生しました。開発元にお知らせください" + Environment.NewLine
                + "【エラー内容】" + Environment.NewLine
                + ex.Message + Environment.NewLine
                + "【スタックトレース】" + Environment.NewLine
                + ex.StackTrace + Environment.NewLine;

            MessageBox.Show( message, "実行時エラー", MessageBoxButtons.OK, MessageBoxIcon.Error );
        }

    }
}
