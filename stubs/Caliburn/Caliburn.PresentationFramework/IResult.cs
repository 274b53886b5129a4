// Stand-in for Caliburn 1.x (Caliburn.PresentationFramework), written from the project's callers.
using System;
using System.Windows;

namespace Caliburn.PresentationFramework
{
    /// <summary>An element taking part in a message: the control that sent it or handles it.</summary>
    public interface IInteractionNode
    {
        UIElement UIElement { get; }
    }

    /// <summary>A message sent from a view whose outcome is handled.</summary>
    public interface IRoutedMessageWithOutcome
    {
        IInteractionNode Source { get; }
    }

    /// <summary>Work returned by an action; Completed with a null exception reports success.</summary>
    public interface IResult
    {
        event Action<IResult, Exception> Completed;

        void Execute(IRoutedMessageWithOutcome message, IInteractionNode handlingNode);
    }
}
