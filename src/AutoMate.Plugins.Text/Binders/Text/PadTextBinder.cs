/*
 * Binds a padding step: the text, the padding string, where to pad, the pad type, the amount and
 * the result variable name. The amount lives in one property but under two AML keys: LENGTH when
 * PadType is SpecificLength and AMOUNT otherwise. Load must therefore know the pad type before
 * reading the amount, and Save must write the matching key. The text, result variable and padding
 * string are checked by R-prefixed getters that throw MissingRequiredParameterException naming
 * their key. The amount is converted by RPadAmount through the inherited GetInt.
 */
using System;
using AutoMate.Common.ExceptionHandling.Exceptions;
using AutoMate.Plugins.Text.Actions;

namespace AutoMate.Plugins.Text.Binders.Text
{
    public class PadTextBinder : GenericBinder
    {
        private string _ContentText;
        private string _ResultVariable;
        private PadLocationMode _LocationMode;
        private PadType _PadType;
        private string _PadString;
        private string _PadAmount;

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

        public PadLocationMode LocationMode
        {
            get => _LocationMode;
            set
            {
                _LocationMode = value;
                RaisePropertyChanged("LocationMode");
            }
        }

        public PadType PadType
        {
            get => _PadType;
            set
            {
                _PadType = value;
                RaisePropertyChanged("PadType");
            }
        }

        public string PadString
        {
            get => _PadString;
            set
            {
                _PadString = value;
                RaisePropertyChanged("PadString");
            }
        }

        public string PadAmount
        {
            get => _PadAmount;
            set
            {
                _PadAmount = value;
                RaisePropertyChanged("PadAmount");
            }
        }

        public string RContentText
        {
            get
            {
                if(string.IsNullOrEmpty(ContentText)) throw new MissingRequiredParameterException("TEXT");
                return ContentText;
            }
        }

        public string RResultVariable
        {
            get
            {
                if(String.IsNullOrEmpty(ResultVariable)) throw new MissingRequiredParameterException("RESULTVARIABLE");
                return ResultVariable;
            }
        }

        public string RPadString
        {
            get
            {
                // Null and empty are both rejected, and the exception names PADDINGCHAR.
                if(String.IsNullOrEmpty(PadString)) throw new MissingRequiredParameterException("PADDINGCHAR");
                return PadString;
            }
        }

        public int RPadAmount => GetInt("AMOUNT", PadAmount);

        public override void Load(AmlParam p, IContext context)
        {
            base.Load(p, context);
            ContentText = p.GetString("TEXT");
            LocationMode = p.GetEnum("ACTION", PadLocationMode.Beginning);
            // Inside this class PadType.SpecificLength names the enum member, because C# resolves
            // a property and a type that share a name.
            PadType = p.GetEnum("PADTYPE", PadType.SpecificLength);
            ResultVariable = p.GetString("RESULTVARIABLE");
            PadString = p.GetString("PADDINGCHAR");
            // PadType must be assigned first, because it picks the key the amount is read from.
            // For example, with PADTYPE absent, the default SpecificLength makes the amount come
            // from LENGTH.
            if (PadType != PadType.SpecificLength)
            {
                PadAmount = p.GetString("AMOUNT");
            }
            else
            {
                PadAmount = p.GetString("LENGTH");
            }
        }

        public override void Save(AmlParam p, IContext context)
        {
            base.Save(p, context);
            p.Set("TEXT", ContentText);
            p.Set("RESULTVARIABLE", ResultVariable);
            // ACTION is written only when it differs from Beginning, which is Load's default.
            if (LocationMode != PadLocationMode.Beginning)
            {
                p.Set("ACTION", LocationMode);
            }
            // PADTYPE is written only for non-default types, together with AMOUNT. For
            // SpecificLength the amount goes under LENGTH and PADTYPE is left out, which Load
            // reads back as SpecificLength.
            if (PadType != PadType.SpecificLength)
            {
                p.Set("PADTYPE", PadType);
                p.Set("AMOUNT", PadAmount);
            }
            else
            {
                p.Set("LENGTH", PadAmount);
            }
            p.Set("PADDINGCHAR",PadString);
        }
    }
}
