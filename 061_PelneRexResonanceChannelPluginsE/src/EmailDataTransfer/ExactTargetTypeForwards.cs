using System.Runtime.CompilerServices;

// EmailDataTransferChannelAdmin.xaml names the folder type of its data extension folder tree by
// clr-namespace:PelneRex.Resonance.ChannelPlugins.ExactTarget with no assembly, which is this
// (the client's) assembly; the type stands with the rest of the ExactTarget plugin in PelneRex,
// so the client's assembly forwards the name there.
[assembly: TypeForwardedTo(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.DataExtensionDataFolder))]
