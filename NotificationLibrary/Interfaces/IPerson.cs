/*
 * Contract for a person with a settable age and text output.
 */
namespace NotificationLibrary.Interfaces
{
    public interface IPerson
    {
        string Print();
        int Age { get; set; }

    }
}
