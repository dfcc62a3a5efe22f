using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EndingPointLogic : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{

	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Any collider entering the trigger ends the run after a three second delay.
	/// </summary>
	public void OnTriggerEnter ()
	{
		StartCoroutine (LoseGame ());
	}
	IEnumerator LoseGame (){
		yield return new WaitForSeconds (3f);
		
		Application.LoadLevel (7);
	}
}
