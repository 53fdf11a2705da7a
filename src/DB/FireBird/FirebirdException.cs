/*
 * Serializable exception that carries only a message, passed straight to the base Exception.
 */
using System;

namespace BootWhats.DB.FireBird
{
    [Serializable]
    public class FirebirdException : Exception
    {
        #region Construtores
        public FirebirdException(string message) : base(message)
        {
        }
        #endregion
    }
}
