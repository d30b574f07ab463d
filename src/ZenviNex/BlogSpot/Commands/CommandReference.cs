namespace ZenviNex.BlogSpot.Commands
{
  using System;
  using System.Windows;
  using System.Windows.Input;

  /// <summary>
  /// Forwards CanExecute and Execute to whatever ICommand is held in Command; being a Freezable, it
  /// must also provide CreateInstanceCore.
  /// </summary>
  public class CommandReference : Freezable, ICommand
  {
    public static readonly DependencyProperty
      CommandProperty =
      DependencyProperty.Register("Command"
      , typeof(ICommand)
      , typeof(CommandReference)
      , new PropertyMetadata(
        new PropertyChangedCallback((x, y) =>
        {
          // Runs on every change of Command. It detaches the old command's CanExecuteChanged
          // before attaching the new one's, so only the current command feeds this reference.
          CommandReference reference =
            x as CommandReference;

          ICommand oldCommand = y.OldValue as ICommand;

          ICommand newCommand = y.NewValue as ICommand;

          if (oldCommand != null)
            oldCommand.CanExecuteChanged -= reference.CanExecuteChanged;

          if (newCommand != null)
            newCommand.CanExecuteChanged += reference.CanExecuteChanged;
        }))
      );

    /// <summary>
    /// Boolean to determine if this command can execute
    /// </summary>
    public bool CanExecute(object parameter)
    {
      // With no Command set, this reports false, so bound controls stay disabled.
      if (Command != null)
        return Command.CanExecute(parameter);
      else
        return false;
    }

    /// <summary>
    /// Notifies when CanExecuting has changed
    /// </summary>
    public event EventHandler CanExecuteChanged;

    /// <summary>
    /// DepenedncyProperty for the reference command
    /// </summary>
    public ICommand Command
    {
      get
      {
        return (ICommand)GetValue(CommandProperty);
      }
      set
      {
        SetValue(CommandProperty, value);
      }
    }

    /// <summary>
    /// Executes the reference command
    /// </summary>
    public void Execute(object parameter)
    {
      // Precondition: Command must be non-null here, unlike CanExecute, which tolerates null.
      Command.Execute(parameter);
    }

    /// <summary>
    /// Create an concrete instance
    /// </summary>
    protected override System.Windows.Freezable CreateInstanceCore()
    {
      // Freezable requires this factory to create fresh copies when cloning.
      return new CommandReference();
    }
  }
}
