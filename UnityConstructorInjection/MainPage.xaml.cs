/*
 * Builds a Unity container in the constructor, registering named mappings for IEmployee, Person
 * and IPerson and resolving each once, then appends a success or error line to txtblkOutput. The
 * button handlers resolve employees from that container by name and append their person's Print
 * output. The update handler sets Age on the person of the "EmployeeWithPersonSingleton" employee,
 * so the handlers depend on the constructor's registrations.
 */
using System.Windows;
using System.Windows.Controls;
using NotificationLibrary.Interfaces;
using NotificationLibrary.Model;
using Unity;
using Unity.Injection;
using Unity.Lifetime;
using System;

namespace UnityConstructorInjection
{
    public partial class MainPage : UserControl
    {
        IUnityContainer myContainer = null;
        string outMessage = string.Empty;
        
        public MainPage()
        {
            InitializeComponent();
            
            try
            {
                myContainer = new UnityContainer();

                //instance non singleton
                myContainer.RegisterType<IEmployee, Employee>("Person-Non-Singleton");
                IEmployee myEmployee = myContainer.Resolve<IEmployee>("Person-Non-Singleton");


                //instance 2
                myContainer.RegisterType<IEmployee, Employee>("EmployeeWithPersonSingleton",
                                                              new InjectionConstructor(new ResolvedParameter<Person>("Person-Singleton")));
                IEmployee myEmployeeSingleton = myContainer.Resolve<IEmployee>("EmployeeWithPersonSingleton");

                //singleton
                myContainer.RegisterType<Person>("Person-Singleton", new ContainerControlledLifetimeManager());
                IPerson myPerson = myContainer.Resolve<Person>("Person-Singleton");

                //instance non-singleton
                myContainer.RegisterType<IPerson, Person>("Person-Non-Singleton");
                IPerson myOtherPerson = myContainer.Resolve<IPerson>("Person-Non-Singleton");
                outMessage = "Populated Unity Container from the Application object.\n";
            }
            catch (Exception ex)
            {
                // A failure at any step lands here, so later registrations are skipped and the
                // handlers may find missing names or a null container.
                outMessage = "Error: Unity Container not populated correctly. \n Details: " + ex.Message + "\n";
            }

            txtblkOutput.Text += outMessage;

        }
        private void btnNewEmployee_Click(object sender, RoutedEventArgs e)
        {
            // This name has the default lifetime, so each click builds a new Employee and Person.
            IEmployee e1 = myContainer.Resolve<IEmployee>("Person-Non-Singleton");
            txtblkOutput.Text += e1.myPerson.Print();
        }

        private void btnNewEmployeeSingleton_Click(object sender, RoutedEventArgs e)
        {
            // Each click builds a new Employee, but its Person comes from the "Person-Singleton"
            // registration, so it is the shared instance.
            IEmployee e1 = myContainer.Resolve<IEmployee>("EmployeeWithPersonSingleton");
            txtblkOutput.Text += e1.myPerson.Print();
        }

        private void btnCurrentEmployeeSingleton_Click(object sender, RoutedEventArgs e)
        {
            // Shows the age set through Update Age on the shared Person.
            IEmployee e1 = myContainer.Resolve<IEmployee>("EmployeeWithPersonSingleton");
            txtblkOutput.Text += e1.myPerson.Print();
        }

        private void btnUpdate_Click(object sender, RoutedEventArgs e)
        {
            IEmployee currentEmployee = myContainer.Resolve<IEmployee>("EmployeeWithPersonSingleton");
            try
            {
                // Convert.ToInt32 throws on non-numeric or out-of-range text, and then Age keeps
                // its old value.
                currentEmployee.myPerson.Age = Convert.ToInt32(txtNewValue.Text);
            }
            catch (Exception)
            {
                txtblkOutput.Text += "Please enter an integer.";
            }
        }
    }
}
