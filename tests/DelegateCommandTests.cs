/*
 * Checks DelegateCommand through ICommand, the interface WPF bindings call: one test builds it
 * from a parameterless action and a condition, the other from delegates taking the command
 * parameter, and each asserts that CanExecute follows the condition and Execute runs the action.
 */
using System.Windows.Input;
using AlleLix.Commands;
using Xunit;

namespace AlleLix.Tests
{
    public class DelegateCommandTests
    {
        [Fact]
        public void ICommand_ExecutesTheActionAndAsksItsCanExecute()
        {
            bool boolRan = false;
            bool boolAllowed = false;
            // The condition reads the captured flag at each call.
            ICommand command = new DelegateCommand(() => boolRan = true, () => boolAllowed);

            Assert.False(command.CanExecute(null));
            boolAllowed = true;
            Assert.True(command.CanExecute(null));
            command.Execute(null);
            Assert.True(boolRan);
        }

        [Fact]
        public void ICommand_RunsTheObjectParameterActionAndAsksItsPredicate()
        {
            object ran = null;
            ICommand command = new DelegateCommand(p => ran = p, p => p != null);

            Assert.False(command.CanExecute(null));
            Assert.True(command.CanExecute("folder"));
            command.Execute("folder");
            Assert.Equal("folder", ran);
        }
    }
}
