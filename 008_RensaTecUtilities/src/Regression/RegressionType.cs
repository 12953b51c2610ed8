/*
 * Names three regression model kinds: linear, logarithmic and power.
 */
namespace RensaTec.Utilities.Regression
{
  public enum RegressionType
  {
    Linear, 
    Logarithmic,
    Power
  }
}
