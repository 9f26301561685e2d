/// <summary>
/// Divides a by b, but returns 0 when b is exactly zero instead of infinity or NaN.
/// </summary>
public static class SpHelper
{
	public static float Divide(float a, float b)
	{
		return b == 0.0f ? 0.0f : a / b;
	}
}
