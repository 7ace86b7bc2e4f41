/*
 * Declares a staging callback taking job, descriptor, position and batch size, returning int.
 */
namespace PelneRex.Google.Shared.GoogleAds;

public delegate int StageCustomerMatchDescriptor(string jobResourceName, string descriptor, int position, int batchSize);
