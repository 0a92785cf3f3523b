// Stand-in for the camera's intro spline scripts, which the match only switches off.
using UnityEngine;

public class SplineController : MonoBehaviour {}

public class SplineInterpolator : MonoBehaviour {}
