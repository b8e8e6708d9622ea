/*
 * Event data holding a single text message for event handlers.
 */
using System;

namespace SensoryNetworking
{
    public class MessageEventArgs : EventArgs
    {
        public string Message { get; set; }
    }
}
