// Stand-in for the AutoMate SDK (its exceptions), which can't be had: only what the Text plug-in calls.
using System;

namespace AutoMate.Core.Exceptions
{
    public class AutoMateException : Exception
    {
        public AutoMateException()
        {
        }

        public AutoMateException(string message) : base(message)
        {
        }
    }

    public class ActionNotSupportedException : AutoMateException
    {
    }

    /// <summary>An error an activity raises, with the plug-in's code for it.</summary>
    public class ActivityException : AutoMateException
    {
        public ActivityException(Enum code, string message) : base(message)
        {
            Code = code;
        }

        public Enum Code { get; private set; }
    }
}

namespace AutoMate.Core.Business.Variables
{
    public class VariableNotFoundException : AutoMate.Core.Exceptions.AutoMateException
    {
    }

    public class VariableUpdateException : AutoMate.Core.Exceptions.AutoMateException
    {
    }
}

namespace AutoMate.Common.ExceptionHandling.Exceptions
{
    /// <summary>A required AML attribute of a step is empty.</summary>
    public class MissingRequiredParameterException : AutoMate.Core.Exceptions.AutoMateException
    {
        public MissingRequiredParameterException(string parameter)
            : base(string.Format("The required parameter {0} is missing.", parameter))
        {
            Parameter = parameter;
        }

        public string Parameter { get; private set; }
    }
}
