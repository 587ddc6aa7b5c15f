/*
 * Logs each step while reading the current value of a passed-in remote object and then overwriting
 * that value with 70.
 */
using General;

namespace Server{
    class MyWorkerObject : BaseWorkerObject  // must inherit the base class !
    {
        public MyWorkerObject()
        {

            System.Console.WriteLine("MyWorkerObject.Constructor: New Object created");
        }

        public override void doSomething(BaseRemoteObject usethis)
        {
            System.Console.WriteLine("MyWorkerObject.doSomething(): called");
            System.Console.WriteLine("MyWorkerObject.doSomething(): Will now callgetValue() on the remote obj.");
            int currentvalue = usethis.getValue();
            System.Console.WriteLine("MyWorkerObject.doSomething(): current value of the remote obj.; {0}", currentvalue);
            System.Console.WriteLine("MyWorkerObject.doSomething(): changing value to 70");
            // The new value is always 70, whatever was read above; the read value only feeds the
            // log line.
            usethis.setValue(70);
        }
    }
}
