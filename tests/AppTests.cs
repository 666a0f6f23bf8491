/*
 * Drives the console host with scripted input lines and compares what the output text block gains,
 * plus two direct checks of App and Person. Host feeds one action a line through Program.Run,
 * asserts exit code 0 and returns everything written.
 */
using System;
using System.IO;
using System.Windows;
using NotificationLibrary.Model;
using SilverlightHost;
using UnityConstructorInjection;
using Xunit;

namespace UnityConstructorInjection.Tests
{
    // One class, so that the tests that share the dispatcher and standard error run one at a time.
    public class AppTests
    {
        /// <summary>
        /// Printed at startup, so every host run's output begins with it; with empty input it is
        /// all that appears.
        /// </summary>
        const string Populated = "Populated Unity Container from the Application object.\n";
        const string Greeting = "Hello from a person that is constructor injected into this onject. My age is ";

        static string Host(string input)
        {
            var output = new StringWriter();
            Assert.Equal(0, Program.Run(new StringReader(input), output));
            return output.ToString();
        }

        [Fact]
        public void StartShowsThatTheContainerIsPopulated()
        {
            Assert.Equal(Populated, Host(""));
        }

        [Fact]
        public void NewEmployeeGreetsWithANewPersonEachClick()
        {
            Assert.Equal(Populated + Greeting + "0\n" + Greeting + "0\n", Host("btnNewEmployee\nbtnNewEmployee\n"));
        }

        [Theory]
        [InlineData("txtNewValue abc\n")]
        [InlineData("")]
        public void UpdateAgeAsksForAnIntegerWhenTheTextIsNone(string typed)
        {
            // "abc" is not an integer, and with no typing the text box stays empty; both yield the
            // same prompt.
            Assert.Equal(Populated + "Please enter an integer.\n", Host(typed + "btnUpdate\n"));
        }

        [Fact]
        public void UpdateAgeReachesTheCurrentEmployeeWithTheSingletonPerson()
        {
            string output = Host("btnNewEmployeeSingleton\ntxtNewValue 42\nbtnUpdate\nbtnCurrentEmployeeSingleton\n");
            // EndsWith skips the earlier greetings and checks only that the age typed before
            // btnUpdate shows up in the last one.
            Assert.EndsWith(Greeting + "42\n", output);
        }

        [Fact]
        public void UnhandledExceptionIsHandledAndThrownInThePageOnceQueuedWorkRuns()
        {
            var app = new App();
            var page = new StringWriter();
            TextWriter standardError = Console.Error;
            // HtmlWindow.Eval writes script to standard error, so redirecting it captures the
            // script; finally restores the stream even when an assertion fails.
            Console.SetError(page);
            try
            {
                Assert.True(app.RaiseUnhandledException(new Exception("a \"quoted\"\r\nline")).Handled);
                Assert.Equal("", page.ToString());
                Deployment.Current.Dispatcher.RunQueued();
            }
            finally
            {
                Console.SetError(standardError);
            }
            // Double quotes become single quotes and the CR LF pair becomes an escaped \n.
            Assert.Equal("throw new Error(\"Unhandled Error in Silverlight Application a 'quoted'\\nline\");" + Environment.NewLine, page.ToString());
        }

        [Fact]
        public void PersonPrintShowsTheAgeLastGiven()
        {
            var person = new Person();
            person.Age = 7;
            // Only the last value set is printed, negative or not.
            person.Age = -3;
            Assert.Equal(Greeting + "-3\n", person.Print());
        }
    }
}
