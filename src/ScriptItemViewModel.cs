/*
 * Wraps a ScriptItem for binding, exposing its text read-only and a mutable choice.
 */
using GalaSoft.MvvmLight;

namespace Talderia.PrivacyProtectionTool
{
    public class ScriptItemViewModel : ViewModelBase
    {
        EChoice _choice;
        /// <summary>
        /// Every assignment, even of the same value, asks Step1VM to re-raise IsCheckedAny. The
        /// parent's Step1VM must therefore exist before Choice is first set.
        /// </summary>
        public EChoice Choice { get { return _choice; } set { Set(() => Choice, ref _choice, value); _parent.Step1VM.RefreshButton(); } }

        public string Title { get { return _model.Title; } }
        public string Description { get { return _model.Description; } }
        public string DisableScript { get { return _model.DisableScript; } }
        public string EnableScript { get { return _model.EnableScript; } }
        MainViewModel _parent;
        ScriptItem _model;
        public ScriptItemViewModel(MainViewModel parent, ScriptItem model)
        {
            _parent = parent;
            _model = model;
        }
    }
}
