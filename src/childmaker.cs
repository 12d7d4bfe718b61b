using UnityEngine;

public class childmaker : MonoBehaviour {
	public ConfigurableJoint c;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	/// <summary>
	/// On contact with a Player-tagged body, joins it to this joint and reparents it so it follows
	/// this transform.
	/// </summary>
	void OnCollisionEnter(Collision other) {
  if (other.gameObject.tag ==  "Player") {
    c.connectedBody = other.rigidbody;
    other.transform.parent = transform;
  }
}
}
