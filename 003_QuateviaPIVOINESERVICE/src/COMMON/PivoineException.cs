namespace Quatevia.PIVOINE.COMMON
{
    using System;

    /// <summary>
    /// Erreur du chaînage, avec le code du site où elle est survenue.
    /// </summary>
    public class PivoineException : Exception
    {
        private readonly int _code;
        public int Code { get { return _code; } }

        public PivoineException(string message, Exception inner, int code)
            : base(message, inner)
        {
            _code = code;
        }
    }
}
