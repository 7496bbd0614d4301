// Stand-in for the host program's API: one entry of a list of selectable values.
namespace IPETRONIK.IPEmotion.Acquisition.MalApi
{
    public class MalValueDefinition : IMalValueDefinition
    {
        public MalValueDefinition(object value)
        {
            Value = value;
        }

        public object Value { get; }
    }
}
