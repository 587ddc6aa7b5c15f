/*
 * Fills in a customer's fields and prints the CheckException message if an assignment fails, then
 * waits for return.
 */
using System;

namespace SampleClient
{
    public class TestClient
    {
        public static void Main(string[] args)
        {
            Customer myCustomer = new Customer();
            try {
                myCustomer.Firstname = "Max";
                myCustomer.Name = "Mustermann";
                // This string runs well past Address's ten-character MaxLength.
                myCustomer.Address = "One Microsoft Way, Redmond/WA";
            } catch (ContextExtensions.CheckException e) {
                Console.WriteLine("Check failed: {0}", e.Message);
            }

            Console.WriteLine("Finished, press <return> to quit.");
            Console.ReadLine();
        }
    }
}
