// Stand-in for the car controller asset, which can't be had here: only the flag that src/ sets,
// which tells the controller whether to draw its on-screen steering.
public class RCCCarControllerV2
{
	public static bool SteeringDraw;
}
