/*
 * A plain data shape: a top-level status plus results, whose ExecutionServiceHeartBeat holds its
 * own status string.
 */
namespace PelneRex.Shared.HealthCheck;

public class ExecutionServiceStatus
{
  public string status { get; set; }

  public Results results { get; set; }

  public class Results
  {
    public ExecutionServiceHeartBeat ExecutionServiceHeartBeat { get; set; }
  }

  public class ExecutionServiceHeartBeat
  {
    public string status { get; set; }
  }
}
