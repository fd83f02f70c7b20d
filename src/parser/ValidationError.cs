/*
 * Holds an error code and message, both empty by default.
 */
namespace parser
{
    class ValidationError
    {
	    public int error;
	    public string message;

        public ValidationError()
        {
            error = 0;
            message = "";
        }
    }
}
