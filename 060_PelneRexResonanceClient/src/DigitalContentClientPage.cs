/*
 * Specializes the generic serializer client page for IDigitalContent and adds no members of its
 * own.
 */
using PelneRex.Resonance.ClientFramework;
using PelneRex.Shared.ContentManagement;

namespace PelneRex.Resonance.Client;

public class DigitalContentClientPage : SerializorClientPage<IDigitalContent>;
