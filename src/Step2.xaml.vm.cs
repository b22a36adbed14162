/*
 * Executes the chosen scripts for the second wizard page on a background task. Each item whose
 * choice is not DoNothing runs its enable or disable script in a fresh PowerShell runspace, and
 * the progress percentage is updated after each run. A ResItem for every item, skipped ones
 * included, is appended to Step3VM's results. The page then switches to step three.
 */
using GalaSoft.MvvmLight;
using System;
using System.Linq;
using System.Management.Automation.Runspaces;
using System.Threading;
using System.Diagnostics;

namespace Talderia.PrivacyProtectionTool
{
    public class Step2VM : ViewModelBase
    {

        MainViewModel _parent;
        public Step2VM(MainViewModel parent)
        {
            _parent = parent;
        }

        int _progress;
        public int Progress { get { return _progress; } set { Set(() => Progress, ref _progress, value); } }

        public void RunScripts()
        {
            // Only items with a requested change count toward progress.
            var requestedCount = _parent.Scripts
                .Where(x => x.Choice != EChoice.DoNothing)
                .ToList()
                .Count;
            var progressCount = 0;
            foreach (var i in _parent.Scripts)
            {
                var resItem = new ResItem { Name = i.Title, Requested = i.Choice, };
                if (i.Choice != EChoice.DoNothing)
                {
                    var r = ExecuteScript(i);
                    progressCount++;
                    // With three requested items, progress goes 33, 67, 100. The division is
                    // reached only when at least one item is requested, so the count is never zero
                    // here.
                    Progress = (int)Math.Round(100.0 / requestedCount * progressCount);
                    resItem.Status = r;
                }

                _parent.Step3VM.Res.Add(resItem);
            }
            // The pause keeps the finished progress visible briefly before the results page
            // appears.
            Thread.Sleep(1000);
            _parent.CurrentPage = EAddCloudLocationStep.Step3;
        }

        bool ExecuteScript(ScriptItemViewModel vm)
        {
            string script;
            switch (vm.Choice)
            {
                case EChoice.Disable:
                    script = vm.DisableScript;
                    break;
                case EChoice.Enable:
                    script = vm.EnableScript;
                    break;
                default:
                    // Only Enable and Disable reach here, since RunScripts skips DoNothing items.
                    throw new Exception();
            }
            return ExecuteScriptCoreCompatibility(script);
        }

        /// <summary>
        /// Returns true only when the script ran with an empty error stream and HadErrors false,
        /// and each error record is traced. Any exception, such as a terminating error raised by
        /// Invoke, returns false.
        /// </summary>
        bool ExecuteScriptCoreCompatibility(string script)
        {
            try
            {
                using (Runspace runSpace = RunspaceFactory.CreateRunspace())
                {
                    runSpace.Open();

                    using (var pipeline = runSpace.CreatePipeline())
                    {
                        pipeline.Commands.AddScript(script);
                        pipeline.Invoke();
                        var errors = pipeline.Error.ReadToEnd();
                        if (errors.Count > 0)
                        {
                            foreach (var i in errors)
                            {
                                Trace.WriteLine("Error: " + i);
                            }
                            return false;
                        }
                        if (pipeline.HadErrors)
                        {
                            return false;
                        }
                    }

                }
                return true;
            }
            catch (Exception) { }
            return false;
        }
    }
}
