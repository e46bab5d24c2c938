/*
 * Binds an insert step: the target text, the text to insert, where to insert it, an explicit
 * position and the result variable name. Its R-prefixed getters pass the AML key and the raw value
 * to the inherited GetString or GetInt instead of checking inline. Load reads every key. Save
 * writes ACTION and POSITION only when they carry something beyond the defaults.
 */
using AutoMate.Common.ExceptionHandling.Exceptions;
using AutoMate.Plugins.Text.Actions;

namespace AutoMate.Plugins.Text.Binders.Text
{
    public class InsertBinder : GenericBinder
    {
        private string _ContentText;
        private string _ResultVariable;
        private InsertLocationMode _LocationMode;
        private string _Position;
        private string _InsertText;

        public string ContentText
        {
            get => _ContentText;

            set
            {
                _ContentText = value;
                RaisePropertyChanged("ContentText");
            }
        }

        public string ResultVariable
        {
            get => _ResultVariable;

            set
            {
                _ResultVariable = value;
                RaisePropertyChanged("ResultVariable");
            }
        }

        public InsertLocationMode LocationMode
        {
            get => _LocationMode;

            set
            {
                _LocationMode = value;
                RaisePropertyChanged("LocationMode");
            }
        }

        public string Position
        {
            get => _Position;

            set
            {
                _Position = value;
                RaisePropertyChanged("Position");
            }
        }

        public string InsertText
        {
            get => _InsertText;

            set
            {
                _InsertText = value;
                RaisePropertyChanged("InsertText");
            }
        }

        public int RPosition => GetInt("POSITION", Position);
        /// <summary>
        /// The content text uses the key TARGETTEXT, not TEXT as in the other text binders.
        /// </summary>
        public string RContentText => GetString("TARGETTEXT", ContentText);
        public string RInsertText => GetString("INSERTTEXT", InsertText);
        public string RResultVariable => GetString("RESULTVARIABLE", ResultVariable);

        public override void Load(AmlParam p, IContext context)
        {
            base.Load(p, context);
            ContentText = p.GetString("TARGETTEXT");
            // A missing ACTION loads as Beginning, matching the value Save omits.
            LocationMode = p.GetEnum("ACTION", InsertLocationMode.Beginning);
            Position = p.GetString("POSITION");
            InsertText = p.GetString("INSERTTEXT");
            ResultVariable = p.GetString("RESULTVARIABLE");
        }

        public override void Save(AmlParam p, IContext context)
        {
            base.Save(p, context);
            p.Set("INSERTTEXT", InsertText);
            p.Set("TARGETTEXT", ContentText);
            p.Set("RESULTVARIABLE", ResultVariable);
            // ACTION is omitted for Beginning, which Load supplies as its default.
            if (LocationMode != InsertLocationMode.Beginning)
            {
                p.Set("ACTION", LocationMode);
            }
            // POSITION is saved only in Specific mode. In any other mode a Position value is
            // dropped, and the next Load reads POSITION as absent.
            if (LocationMode == InsertLocationMode.Specific)
            {
                p.Set("POSITION", Position);
            }
        }
    }
}
