/*
 * Holds the settings of a text search step and carries them between an AmlParam and bindable
 * properties. Load reads the TEXT, SUBSTRING, ACTION, USERE, USECASE, FOUNDTEXTVARIABLE and
 * INDEXVARIABLE keys into the properties. Each setter raises a change notification named after its
 * property. Save writes the same keys back after the base class has written its own. No value is
 * checked for presence here, so an absent key simply leaves whatever GetString or GetBoolean
 * returns.
 */
using AutoMate.Plugins.Text.Actions;

namespace AutoMate.Plugins.Text.Binders.Text
{
    public class ContainsTextBinder : GenericBinder
    {
        #region Variables
        private string _ContentText;
        private string _SearchText;
        private bool _IsCaseSensitive;
        private bool _IsRegularExpression;
        private string _IndexVariable;
        private string _FoundTextVariable;
        /// <summary>
        /// Selected TextSearch mode; Load sets TextSearch.Contains when the ACTION key is absent.
        /// </summary>
        private TextSearch _Action;
        #endregion

        #region Properties
        public string ContentText
        {
            get { return _ContentText; }
            set
            {
                _ContentText = value;
                this.RaisePropertyChanged("ContentText");
            }
        }

        public string SearchText
        {
            get { return _SearchText; }
            set
            {
                _SearchText = value;
                this.RaisePropertyChanged("SearchText");
            }
        }

        public bool IsCaseSensitive
        {
            get { return _IsCaseSensitive; }
            set
            {
                _IsCaseSensitive = value;
                this.RaisePropertyChanged("IsCaseSensitive");
            }
        }

        public bool IsRegularExpression
        {
            get { return _IsRegularExpression; }
            set
            {
                _IsRegularExpression = value;
                this.RaisePropertyChanged("IsRegularExpression");
            }
        }

        public string IndexVariable
        {
            get { return _IndexVariable; }
            set
            {
                _IndexVariable = value;
                this.RaisePropertyChanged("IndexVariable");
            }
        }

        public string FoundTextVariable
        {
            get { return _FoundTextVariable; }
            set
            {
                _FoundTextVariable = value;
                this.RaisePropertyChanged("FoundTextVariable");
            }
        }

        public TextSearch Action
        {
            get { return _Action; }
            set
            {
                _Action = value;
                this.RaisePropertyChanged("Action");
            }
        }
        #endregion

        #region Overrides
        /// <summary>
        /// base.Load runs first so the shared settings are restored before this step's own keys,
        /// and every assignment below goes through a setter that raises PropertyChanged.
        /// </summary>
        public override void Load(AmlParam p, IContext context)
        {
            base.Load(p, context);

            ContentText = p.GetString("TEXT");
            SearchText = p.GetString("SUBSTRING");
            Action = p.GetEnum<TextSearch>("ACTION", TextSearch.Contains);
            IsRegularExpression = p.GetBoolean("USERE");
            IsCaseSensitive = p.GetBoolean("USECASE");
            FoundTextVariable = p.GetString("FOUNDTEXTVARIABLE");
            IndexVariable = p.GetString("INDEXVARIABLE");
        }

        public override void Save(AmlParam p, IContext context)
        {
            base.Save(p, context);

            p.Set("TEXT", ContentText);
            p.Set("SUBSTRING", SearchText);
            // ACTION is written only for a mode other than Contains; Load supplies Contains for a
            // missing key, so leaving it out reads back as the same mode.
            if(Action != TextSearch.Contains)
            {
                p.Set("ACTION", Action);
            }
            p.Set("USERE", IsRegularExpression, false);
            p.Set("USECASE", IsCaseSensitive, false);
            p.Set("FOUNDTEXTVARIABLE", FoundTextVariable, false);
            p.Set("INDEXVARIABLE", IndexVariable, false);
        }
        #endregion
    }
}
