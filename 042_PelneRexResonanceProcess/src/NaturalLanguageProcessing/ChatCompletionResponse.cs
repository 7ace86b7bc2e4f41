/*
 * Carries a provider reply deserialized from JSON under the keys content, attributes and
 * chatMessages: the text, any returned attributes and the chat messages.
 */
using PelneRex.Resonance.AI;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace PelneRex.Resonance.Process.NaturalLanguageProcessing
{
    public class ChatCompletionResponse
    {
        [JsonPropertyName("content")]
        public string Content { get; set; }
        [JsonPropertyName("attributes")]
        public List<Attribute> Attributes { get; set; }
        [JsonPropertyName("chatMessages")]
        public List<ChatMessage> ChatMessages { get; set; }
    }
}
