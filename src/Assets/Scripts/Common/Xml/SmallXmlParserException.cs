using System;

namespace Mono.Xml
{
    internal class SmallXmlParserException : SystemException
    {
        private int line;
        private int column;

        /// <summary>
        /// The position is appended to the message, e.g. ("Bad tag", 3, 7) gives "Bad tag. At
        /// (3,7)".
        /// </summary>
        public SmallXmlParserException(string msg, int line, int column)
            : base(string.Format("{0}. At ({1},{2})", msg, line, column))
        {
            this.line = line;
            this.column = column;
        }

        public int Line
        {
            get
            {
                return line;
            }
        }

        public int Column
        {
            get
            {
                return column;
            }
        }
    }
}
