// Stand-in for Fungus's Flowchart: it keeps the messages it is sent.
using System.Collections.Generic;

namespace Fungus
{
    public class Flowchart : UnityEngine.MonoBehaviour
    {
        public readonly List<string> messages = new();
        public void SendFungusMessage(string messageName) => messages.Add(messageName);
    }
}
