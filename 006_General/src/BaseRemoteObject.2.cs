using System;

namespace General
{
    /// <summary>
    /// All classes that are remote need to inherit MarshalByRefObject
    /// </summary>



    public abstract class BaseRemoteObject : MarshalByRefObject
    {
        #region Constructor
        /// <summary>
        /// Protected so only derived remote services can create instances.
        /// </summary>
        protected BaseRemoteObject()
        {

        }
        #endregion
    }
}
