/*
 * Holds the settings of a Base64 step: the input text, whether to encode or decode, the character
 * encoding and the variable that receives the result. Load fills the properties from the TEXT,
 * ACTION, ENCODING and RESULTVARIABLE keys, with Encode and Unicode as defaults. Save writes them
 * back and leaves out ACTION and ENCODING when they equal those defaults. The R-prefixed
 * properties give the same values but throw when one is null or empty.
 */
using AutoMate.Plugins.Text.Actions;
using System;
using System.Text;

namespace AutoMate.Plugins.Text.Binders.Text
{
    public class EncodingBase64Binder : GenericBinder
    {
        #region Variables
        private string _ContentText;
        private EncodingAction _Action;
        private Base64Encoding _Base64Encoding;
        private string _ResultVariable;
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

        public EncodingAction Action
        {
            get { return _Action; }
            set
            {
                _Action = value;
                this.RaisePropertyChanged("Action");
            }
        }

        public Base64Encoding Base64Encoding
        {
            get { return _Base64Encoding; }
            set
            {
                _Base64Encoding = value;
                this.RaisePropertyChanged("Base64Encoding");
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
        #endregion

        #region Methods

        /// <summary>
        /// Throws MissingRequiredParameterException naming TEXT when ContentText is null or empty;
        /// the plain ContentText getter does no check.
        /// </summary>
        public string RContentText
        {
            get
            {
                if(string.IsNullOrEmpty(ContentText))
                    throw new MissingRequiredParameterException("TEXT"); 
                
                return ContentText;
            }
        }

        /// <summary>
        /// Same check for ResultVariable, reported under RESULTVARIABLE, the key it is saved under.
        /// </summary>
        public string RResultVariable
        {
            get
            {
                if (string.IsNullOrEmpty(ResultVariable))
                    throw new MissingRequiredParameterException("RESULTVARIABLE");

                return ResultVariable;
            }
        }
        #endregion

        #region Overrides

        public override void Load(AmlParam p, IContext context)
        {
            base.Load(p, context);

            ContentText = p.GetString("TEXT");
            Action = p.GetEnum<EncodingAction>("ACTION", EncodingAction.Encode);
            // Actions.Base64Encoding names the enum type here, not the property of the same name.
            Base64Encoding = p.GetEnum<Base64Encoding>("ENCODING", Actions.Base64Encoding.Unicode);
            ResultVariable = p.GetString("RESULTVARIABLE");
        }

        public override void Save(AmlParam p, IContext context)
        {
            base.Save(p, context);

            p.Set("TEXT", ContentText);
            if(Action != EncodingAction.Encode)
            {
                p.Set("ACTION", Action);
            }
            // ENCODING is left out at its default, Unicode, which Load supplies again when the key
            // is missing; for example Unicode with Encode writes neither ACTION nor ENCODING.
            if(Base64Encoding != Actions.Base64Encoding.Unicode)
            {
                p.Set("ENCODING", Base64Encoding);
            }
            p.Set("RESULTVARIABLE", ResultVariable);
        }
        #endregion
    }
}
