/*
 * Employee holds a person given at construction, reachable and replaceable through myPerson; Print
 * returns fixed text that does not use that person.
 */
using NotificationLibrary.Interfaces;

namespace NotificationLibrary.Model
{
    public class Employee : IEmployee
    {
        IPerson person;
        public IPerson myPerson
        { 
            get { return person; }
            set { person = value; }
        }

        /// <summary>
        /// Takes a concrete Person, while the myPerson setter accepts any IPerson.
        /// </summary>
        public Employee(Person baseObject)
        {
            myPerson = baseObject;
        }
       
        public string Print()
        {
            return "Hello from an employee.\n";
        }
    }
}
