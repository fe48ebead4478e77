using System;

namespace IppLib  {
    // This class is for firing an error that also includes source of issue.
    public class ValidateJobException : Exception
    {
        public PrinterObj Printer { get; set; }
        public IppOp Response { get; set; }

        /// <summary>
        /// The parameter order is message, response, printer, while the properties are declared
        /// with Printer first.
        /// </summary>
        public ValidateJobException(string message, IppOp resp, PrinterObj printer) : base(message)
        {
            this.Printer = printer;
            this.Response = resp;
        }
    }
}
