using System;

namespace parser
{
    /// <summary>
    /// Holds a ready-made message pointing at the tag, line and character where interpreting XML
    /// content failed; it is thrown by InterpretXMLContent and caught by CompileBuildCreatePerfile.
    /// </summary>
    class InterpretXMLContentException : Exception
    {
        private string message;

        public InterpretXMLContentException(String _message, String _tag, int _line, int _position)
        {
            // The field starts null, and C# string concatenation treats null as empty, so this
            // first step yields just the opening of the prefix; a null _tag or _message likewise
            // adds nothing.
            message = message + "(tag: \"spirit:";
            message = message + _tag;
            message = message + "\" line: ";
            message = message + Convert.ToString(_line);
            message = message + " character: ";
            message = message + Convert.ToString(_position);
            message = message + "): ";
            message = message + _message;
        }
        public override string Message
        {
            get
            {
                return message;
            }
        }
    }

    /// <summary>
    /// Uses the same format as the other types, but keeps the text in a public field, so code
    /// holding the exception can read or replace it, and Message returns whatever the field holds
    /// at that moment.
    /// </summary>
    class BuildException : Exception
    {
        public string message;

        public BuildException(String _message, String _tag, int _line, int _position)
        {
            message = message + "(tag: \"spirit:";
            message = message + _tag;
            message = message + "\" line: ";
            message = message + Convert.ToString(_line);
            message = message + " character: ";
            message = message + Convert.ToString(_position);
            message = message + "): ";
            message = message + _message;
        }
        public override string Message
        {
            get
            {
                return message;
            }
        }
    }

    class CompileException : Exception
    {
        private string message;

        public CompileException(String _message, String _tag, int _line, int _position)
        {
            message = message + "(tag: \"spirit:";
            message = message + _tag;
            message = message + "\" line: ";
            message = message + Convert.ToString(_line);
            message = message + " character: ";
            message = message + Convert.ToString(_position);
            message = message + "): ";
            message = message + _message;
        }
        public override string Message
        {
            get
            {
                return message;
            }
        }
    }

    /// <summary>
    /// Builds the same message format; being a separate type only lets catch blocks tell this
    /// failure apart from the others.
    /// </summary>
    class CompileRegistersDependencyInMemoryMapsException : Exception
    {
        private string message;

        public CompileRegistersDependencyInMemoryMapsException(String _message, String _tag, int _line, int _position)
        {
            message = message + "(tag: \"spirit:";
            message = message + _tag;
            message = message + "\" line: ";
            message = message + Convert.ToString(_line);
            message = message + " character: ";
            message = message + Convert.ToString(_position);
            message = message + "): ";
            message = message + _message;
        }
        public override string Message
        {
            get
            {
                return message;
            }
        }
    }
}
