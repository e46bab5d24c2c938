/*
 * Holds the settings of a step that loops over a delimited text list: the list, the delimiter kind
 * or custom delimiter text, the sort order and the result variable. Load gives CUSTOMDELIMITER
 * priority over DELIMITER. It maps known DELIMITER words to DelimiterType values and treats any
 * other word as custom delimiter text. Save writes CUSTOMDELIMITER for a custom delimiter, writes
 * DELIMITER only when it is not Comma, and writes SORT only when it is not None.
 */
using AutoMate.Plugins.Text.Actions;

namespace AutoMate.Plugins.Text.Binders.Text
{
    public class LoopTextListBinder : GenericBinder
    {
        #region Variables
        private string _ContentText;
        private string _ResultVariable;
        private string _CustomDelimiter;
        private LoopSort _SortOrder;
        private DelimiterType _Delimiter;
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

        public string ResultVariable
        {
            get { return _ResultVariable; }
            set
            {
                _ResultVariable = value;
                this.RaisePropertyChanged("ResultVariable");
            }
        }

        public string CustomDelimiter
        {
            get { return _CustomDelimiter; }
            set
            {
                _CustomDelimiter = value;
                this.RaisePropertyChanged("CustomDelimiter");
            }
        }

        public LoopSort SortOrder
        {
            get { return _SortOrder; }
            set
            {
                _SortOrder = value;
                this.RaisePropertyChanged("SortOrder");
            }
        }

        public DelimiterType Delimiter
        {
            get { return _Delimiter; }
            set
            {
                _Delimiter = value;
                this.RaisePropertyChanged("Delimiter");
            }
        }  

        #endregion

        #region Overrides

        public override void Load(AmlParam p, IContext context)
        {
            base.Load(p, context);

            ContentText = p.GetString("LIST");
            CustomDelimiter = p.GetString("CUSTOMDELIMITER");
            // A non-empty CUSTOMDELIMITER key sets Custom mode directly (else branch), and
            // DELIMITER is then ignored.
            if (string.IsNullOrEmpty(CustomDelimiter))
            {
                // A missing DELIMITER reads as "comma", which gives DelimiterType.Comma.
                var delimiter = p.GetString("DELIMITER", "comma");
                switch (delimiter)
                {
                    case "comma":
                        Delimiter = DelimiterType.Comma;
                        break;
                    case "new_line":
                        Delimiter = DelimiterType.NewLine;
                        break;
                    case "semi_colon":
                        Delimiter = DelimiterType.SemiColon;
                        break;
                    case "space":
                        Delimiter = DelimiterType.Space;
                        break;
                    case "tabulation":
                        Delimiter = DelimiterType.Tabulation;
                        break;
                    // "custom" without a CUSTOMDELIMITER value gives Custom mode with
                    // CustomDelimiter left null or empty.
                    case "custom":
                        Delimiter = DelimiterType.CustomDelimiter;
                        break;
                    // Any unlisted word is taken as the delimiter text itself; for example
                    // DELIMITER "|" sets Custom mode with CustomDelimiter "|".
                    default:
                        Delimiter = DelimiterType.CustomDelimiter;
                        CustomDelimiter = delimiter;
                        break;

                }

            }
            else
            {
                Delimiter = DelimiterType.CustomDelimiter;
            }

            ResultVariable = p.GetString("RESULTVARIABLE");
            SortOrder = p.GetEnum<LoopSort>("SORT", LoopSort.None);
        }

        public override void Save(AmlParam p, IContext context)
        {
            base.Save(p, context);

            p.Set("LIST", ContentText);
            // Custom mode saves only CUSTOMDELIMITER, which Load checks first, so Delimiter comes
            // back as CustomDelimiter.
            if (Delimiter == DelimiterType.CustomDelimiter) 
            {
                p.Set("CUSTOMDELIMITER", CustomDelimiter);
            }
            else if (Delimiter != DelimiterType.Comma)
            {         
                p.Set("DELIMITER", Delimiter);
            }
            p.Set("RESULTVARIABLE", ResultVariable);
            // SORT is left out at None, the default Load supplies for a missing key.
            if (SortOrder != LoopSort.None) 
            {
                p.Set("SORT", SortOrder);
            }
        }
        #endregion
    }
}
