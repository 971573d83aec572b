// Stands in for the MQTTnet 2.x client library (NuGet serves only MQTTnet 5.x, which targets net8 only).
// This is a small MQTT 3.1.1 client written for this project: the message type and QoS levels.
using System;
using MQTTnet.Core.Protocol;

namespace MQTTnet.Core.Protocol
{
    public enum MqttQualityOfServiceLevel
    {
        AtMostOnce = 0,
        AtLeastOnce = 1,
        ExactlyOnce = 2
    }
}

namespace MQTTnet.Core
{
    public class MqttApplicationMessage
    {
        public MqttApplicationMessage(string topic, byte[] payload, MqttQualityOfServiceLevel qualityOfServiceLevel, bool retain)
        {
            if (topic == null) throw new ArgumentNullException("topic");
            Topic = topic;
            Payload = payload ?? new byte[0];
            QualityOfServiceLevel = qualityOfServiceLevel;
            Retain = retain;
        }

        public string Topic { get; }
        public byte[] Payload { get; }
        public MqttQualityOfServiceLevel QualityOfServiceLevel { get; }
        public bool Retain { get; }
    }
}
