/*
 * Holds the settings of a path step: the input path, which PathAction to apply, an optional new
 * extension and the result variable. Load reads PATH, PATHACTION with Name as the default,
 * EXTENSION and RESULTVARIABLE. Save writes PATHACTION only for a non-default action, and writes
 * EXTENSION only for ChangeExtension. The R-prefixed properties throw
 * MissingRequiredParameterException, naming the AML key, when a value is null or empty.
 */
using AutoMate.Plugins.Text.Actions;

namespace AutoMate.Plugins.Text.Binders.Text
{
    public class PathBinder : GenericBinder
    {
        #region Variables
        private string _Path;
        private PathAction _Action;
        private string _NewExtension;
        private string _ResultVariable;
        #endregion

        #region Properties
        public string Path
        {
            get { return _Path; }
            set
            {
                _Path = value;
                this.RaisePropertyChanged("Path");
            }
        }

        public PathAction Action
        {
            get { return _Action; }
            set
            {
                _Action = value;
                this.RaisePropertyChanged("Action");
            }
        }

        public string NewExtension
        {
            get { return _NewExtension; }
            set
            {
                _NewExtension = value;
                this.RaisePropertyChanged("NewExtension");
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
        public string RPath
        {
            get
            {
                if (string.IsNullOrEmpty(Path))
                    throw new MissingRequiredParameterException("PATH");

                return Path;
            }
        }

        /// <summary>
        /// Throws naming EXTENSION, the key NewExtension is stored under, when no extension is set.
        /// </summary>
        public string RNewExtension
        {
            get
            {
                if (string.IsNullOrEmpty(NewExtension))
                    throw new MissingRequiredParameterException("EXTENSION");

                return NewExtension;
            }
        }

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

            Path = p.GetString("PATH");
            Action = p.GetEnum<PathAction>("PATHACTION", PathAction.Name);
            // EXTENSION is read for every action, though Save writes it only for ChangeExtension.
            NewExtension = p.GetString("EXTENSION");
            ResultVariable = p.GetString("RESULTVARIABLE");
        }

        public override void Save(AmlParam p, IContext context)
        {
            base.Save(p, context);

            p.Set("PATH", Path);
            // With the default Name action neither PATHACTION nor EXTENSION is written, so any
            // NewExtension is dropped on save.
            if(Action != PathAction.Name)
            {
                p.Set("PATHACTION", Action);
                if (Action == PathAction.ChangeExtension)
                {
                    // The call passes true as the third argument here, unlike the false passed for
                    // the optional keys in ContainsTextBinder.
                    p.Set("EXTENSION", NewExtension, true);
                }
            }
            p.Set("RESULTVARIABLE", ResultVariable);
        }
        #endregion
    }
}
