/*
 * Contract for an employee that holds a replaceable IPerson and returns text.
 */
namespace NotificationLibrary.Interfaces
{
    public interface IEmployee
    {
        IPerson myPerson { get; set; }
        string Print();
    }
}
