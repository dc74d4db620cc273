/*
 * The interfaces the runtime reaches the controls through: IEnhancedControl wires a named sub to
 * an event at run time, IEnabled and IText expose the state that scripts read and set.
 */
namespace Dbasic.EnhancedControls
{
    public interface IEnhancedControl
    {
        string propName { get; }
        void AddRunTimeEvent(string eventName, string subName);
    }

    public interface IEnabled
    {
        bool Enabled { get; set; }
    }

    public interface IText
    {
        string Text { get; set; }
    }
}
