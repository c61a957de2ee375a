/*
 * Runs repeated measurements on a thread-pool task until cancelled, and passes the results back to
 * Form_Main through Progress callbacks. MeasTimer_Start creates the cancellation source that
 * MeasTimer_Stop cancels, so Start must come first. Each cycle reads or fetches, then on success
 * gathers the monitor, contact and trace data and reports how long the measurement took.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace IM27xxAppli
{
    class Timer
    {
        private Form_Main mainForm;
        private CancellationTokenSource cancelTokenSource;

        public Timer(Form_Main mainForm)
        {
            this.mainForm = mainForm;
        }

        public async void MeasTimer_Start(int interval,TRIG trig)
        {
            cancelTokenSource = new CancellationTokenSource();
            CancellationToken cToken = cancelTokenSource.Token;

            // When Start is called on the UI thread, Progress captures its context, so both
            // callbacks run on the UI thread.
            var progress = new Progress<long>(CallbackFromProgress);
            var progressError = new Progress<bool>(CallbackFromProgressError);

            bool ret = false;

            ret = await Task.Run(() => MeasTimer(progress, progressError, interval, trig, cToken));

            mainForm.MeasurementDrawingEnd(ret); //終了処理を行う
        }

        public void MeasTimer_Stop()
        {
            // The loop only checks the token after the current Read or Fetch returns, so with an
            // external trigger the pending receive is aborted here.
            cancelTokenSource.Cancel();

            if (mainForm.comboBoxTrigSourceSelectIndex == (int)TRIGSOURCE.EXT) //外部トリガのとき
            {
                CommandSystem.CommandReceiveAbort();
            }
        }


        public bool MeasTimer(IProgress<long> progress, IProgress<bool> progressError ,int interval, TRIG trig,CancellationToken token)
        {
            Stopwatch sw = new Stopwatch();
            Stopwatch sw2 = new Stopwatch();

            bool retErr = false;

            sw.Restart();
            while (true)
            {
                // The check is strict: with interval 100, a cycle starts once 101 ms have passed.
                // sw restarts before the measurement, so a measurement longer than the interval is
                // followed by the next cycle immediately.
                if (sw.ElapsedMilliseconds > interval)
                {
                    sw2.Restart();

                    sw.Restart();

                    if (trig == TRIG.INT)
                    {
                        retErr = !(mainForm.Read(mainForm.EnableCH));
                    }
                    else
                    {
                        retErr = !(mainForm.Fetch(mainForm.EnableCH));
                    }

                    sw2.Stop();

                    // A failed measurement only reports the error; the loop keeps running until
                    // the token is cancelled.
                    if (retErr)
                    {
                        progressError.Report(false);
                    }
                    else
                    {
                        mainForm.moni(mainForm.EnableCH);

                        mainForm.contactRes(mainForm.EnableCH);

                        mainForm.FactTrace();

                        progress.Report(sw2.ElapsedMilliseconds);
                    }
                }

                // The loop disposes its own cancellation source and always returns true when it
                // stops.
                if (token.IsCancellationRequested)
                {
                    sw.Stop();
                    cancelTokenSource.Dispose();
                    return true;
                }

                Application.DoEvents();

            }
        }

        //結果を画面に表示
        void CallbackFromProgress(long time)
        {
            mainForm.MeasurementDrawing();
            mainForm.TimeDrawing(time);
        }

        void CallbackFromProgressError(bool error)
        {
            mainForm.StopDrawing();
        }

    }
}
