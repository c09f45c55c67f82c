/*
 * Two event-argument types carry a received message as text and bytes, plus an integer Typelong;
 * only ReceiceEventArgs also carries a StateObject.
 */
using System;

namespace LeaveMessageQQ.postDate
{
    public class ReceiceEventArgs : EventArgs
    {

        public string ReceiveMessage;
        public byte[] ReceiveByte;
        public int Typelong;

        public StateObject UserStateObject;


    }

    public class CallbackEventArgs : EventArgs
    {

        public string ReceiveMessage;
        public byte[] ReceiveByte;
        public int Typelong;

    }

}
