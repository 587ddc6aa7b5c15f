/*
 * Adds methods to a remotable object, reached by reference across application domains, that return
 * or accept a customer.
 */
namespace Server
{
    using global::System;
    
    [Serializable()]
    public partial class SomeSAO : MarshalByRefObject
    {
        public global::VersionedSerializableObjects.Customer getCustomer()
        {
            // Callers always receive null here and must handle a missing customer.
            return null;
        }
        
        public void doSomeThing(global::VersionedSerializableObjects.Customer cust)
        {
        }
    }
}
