/*
 * Person stores an age, starting at zero, and builds a greeting that includes it.
 */
using NotificationLibrary.Interfaces;
namespace NotificationLibrary.Model
{
    public class Person : IPerson
    {
        int age;
        public int Age
        {
            get { return age; }

            set { age = value; }
        }
        public Person()
        {
            Age = 0;
        }
        public string Print()
        {
            // Age is read at call time, so setting Age to 30 makes the text end with "My age is
            // 30" and a newline.
            return "Hello from a person that is constructor injected into this onject. My age is "+Age.ToString()+"\n";
        }
    }
}
