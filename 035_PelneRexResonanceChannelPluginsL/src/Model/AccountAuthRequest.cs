/*
 * Concrete AuthRequest subtype that adds no fields of its own.
 */
using Newtonsoft.Json;

namespace PelneRex.Resonance.ChannelPlugins.LuxSci.Model;

[JsonObject]
public record AccountAuthRequest : AuthRequest { }
