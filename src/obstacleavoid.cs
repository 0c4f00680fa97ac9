/*
 * Each frame casts six rays around the object: two wide at ±25° and two tight at ±7° ahead, plus
 * one to each side at ±90°. Each ray's result goes into a public flag. While any flag is set, the
 * SWS.splineMove on this object is paused, and it is resumed once all flags are clear.
 */
using UnityEngine;

public class obstacleavoid : MonoBehaviour {
	private bool raycasting = false;
	private float rayInput = 0f;
	/// <summary>
	/// ~0 sets every bit, so by default the rays test all layers.
	/// </summary>
	public LayerMask obstacleLayers = ~0 ;
	/// <summary>
	/// Hit flags, one per ray, rewritten every frame: unsuffixed ones belong to the positive-angle
	/// (right) rays, the 1 suffix to the negative-angle (left) rays.
	/// </summary>
	public bool tightTurn;
	public bool wideTurn;
	public bool sideTurn;
	public bool tightTurn1;
	public bool wideTurn1;
	public bool sideTurn1;
	private bool once = true;
	void Start () {
		
	}
	/// <summary>
	/// Runs in Update, so the checks happen once per rendered frame rather than once per physics
	/// step.
	/// </summary>
	void Update () {
		FixedRaycasts ();
	}

	void FixedRaycasts () {
		Vector3 fwd = transform.TransformDirection(Vector3.forward);
		// The ray origin takes x and z from the local position but y from the world position.
		Vector3 vec = new Vector3(transform.localPosition.x, transform.position.y , transform.localPosition.z);
		RaycastHit hit;
		float rayInputWideRight = 0f;
		float rayInputTightRight = 0f;
		float rayInputWideLeft = 0f;
		float rayInputTightLeft = 0f;
		float rayInputSideRight = 0f;
		float rayInputSideLeft = 0f;

		//wide wide
		Debug.DrawRay(vec, Quaternion.AngleAxis(25F , transform.up) * fwd * 10f, Color.white);
		Debug.DrawRay(vec, Quaternion.AngleAxis(-25F , transform.up) * fwd * 10f, Color.white);

		//tight tight
		Debug.DrawRay(vec, Quaternion.AngleAxis(7F , transform.up) * fwd * 10f, Color.white);
		Debug.DrawRay(vec, Quaternion.AngleAxis(-7F , transform.up) * fwd * 10f, Color.white);

		//side
		Debug.DrawRay(vec, Quaternion.AngleAxis(90F , transform.up) * fwd * 5f, Color.white);
		Debug.DrawRay(vec, Quaternion.AngleAxis(-90F , transform.up) * fwd * 5f, Color.white);

		// A hit counts only if the collider is not a trigger and its root transform is not this
		// object; the value maps distance 0..10 to -0.5..0, so a hit at 4 units gives Lerp(-0.5,
		// 0, 0.4) = -0.3.
		if (Physics.Raycast(vec,  Quaternion.AngleAxis(25F, transform.up) * fwd, out hit, 10, obstacleLayers)
			&& hit.collider.isTrigger == false && hit.transform.root != transform) {
			Debug.DrawRay(vec, Quaternion.AngleAxis(25F, transform.up) * fwd * 10f, Color.red);
			rayInputWideRight = Mathf.Lerp(-0.5f, 0f, hit.distance / 10);
			wideTurn = true;
		} else
		{
			rayInputWideRight = 0f;
			wideTurn = false;
		}

		if (Physics.Raycast(vec,  Quaternion.AngleAxis(-25F, transform.up) * fwd, out hit, 10F, obstacleLayers)
			&& hit.collider.isTrigger == false && hit.transform.root != transform) {
			Debug.DrawRay(vec, Quaternion.AngleAxis(-25F, transform.up) * fwd  * 10f, Color.red);
			rayInputWideLeft = Mathf.Lerp(0.5f, 0f, hit.distance / 10);
			wideTurn1 = true;
		} else
		{
			rayInputWideLeft = 0f;
			wideTurn1 = false;
		}

		if (Physics.Raycast(vec,  Quaternion.AngleAxis(7F, transform.up) * fwd, out hit, 10F, obstacleLayers)
			&& hit.collider.isTrigger == false && hit.transform.root != transform) {
			Debug.DrawRay(vec, Quaternion.AngleAxis(7F, transform.up) * fwd  * 10f, Color.red);
			rayInputTightRight = Mathf.Lerp(-1f, 0f, hit.distance / 10);
			tightTurn = true;
		} else
		{
			rayInputTightRight = 0f;
			tightTurn = false;

		}

		// This ray reaches 20 units but its weight divides by 10; Mathf.Lerp clamps t to 1, so a
		// hit at 15 units gives 0 yet still sets tightTurn1 and pauses the mover.
		if (Physics.Raycast(vec,  Quaternion.AngleAxis(-7F, transform.up) * fwd, out hit, 20F, obstacleLayers)
			&& hit.collider.isTrigger == false && hit.transform.root != transform) {
			Debug.DrawRay(vec, Quaternion.AngleAxis(-7F, transform.up) * fwd * 10f, Color.red);
			rayInputTightLeft = Mathf.Lerp(1f, 0f, hit.distance / 10);
			tightTurn1 = true;
		} else
		{
			rayInputTightLeft = 0f;
			tightTurn1 = false;

		}
		// Side rays reach only 5 units and scale by 5, so a hit at 2.5 units gives -0.5.
		if (Physics.Raycast(vec,  Quaternion.AngleAxis(90F, transform.up) * fwd, out hit, 5F, obstacleLayers)
			&& hit.collider.isTrigger == false && hit.transform.root != transform) {
			Debug.DrawRay(vec, Quaternion.AngleAxis(90F, transform.up) * fwd * 5f, Color.red);
			rayInputSideRight = Mathf.Lerp(-1f, 0f, hit.distance / 5);
			sideTurn = true;
		} else
		{
			rayInputSideRight = 0f;
			sideTurn = false;
		}



		if (Physics.Raycast(vec,  Quaternion.AngleAxis(-90F, transform.up) * fwd, out hit, 5F, obstacleLayers)
			&& hit.collider.isTrigger == false && hit.transform.root != transform) {
			Debug.DrawRay(vec, Quaternion.AngleAxis(-90F, transform.up) * fwd * 5f, Color.red);
			rayInputSideLeft = Mathf.Lerp(1f, 0f, hit.distance / 5);
			sideTurn1 = true;
		} else
		{
			rayInputSideLeft = 0f;
			sideTurn1 = false;
		}



		// The else-if is the exact negation, so raycasting is reassigned on every frame.
		if (wideTurn == true || wideTurn1 == true || tightTurn == true || tightTurn1 == true || sideTurn == true || sideTurn1 == true) {
			raycasting = true;
		} else if (wideTurn == false && wideTurn1 == false && tightTurn == false && tightTurn1 == false && sideTurn == false && sideTurn1 == false) {
			raycasting = false;
			print ("ray False");
		}
		if (raycasting == true)
		 {
			// Pause runs on every frame that has a hit, Resume on every clear frame. A
			// SWS.splineMove must be on the same object.
			GetComponent<SWS.splineMove>().Pause();
			print ("ray true");
			}
		else {
		rayInput = 0f;
		GetComponent<SWS.splineMove>().Resume();
		}
			
		}
	}
