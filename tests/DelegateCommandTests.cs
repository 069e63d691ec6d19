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
            ICommand command = new DelegateCommand(() => boolRan = true, () => boolAllowed);

            Assert.False(command.CanExecute(null));
            boolAllowed = true;
            Assert.True(command.CanExecute(null));
            command.Execute(null);
            Assert.True(boolRan);
        }
    }
}
