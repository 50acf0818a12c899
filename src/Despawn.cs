/*
 * Returns this pooled object to the EZ_Pooling pool when it lags the player horizontally, checked
 * every two seconds, or when the game manager raises its restart event.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using EZ_Pooling;

public class Despawn : MonoBehaviour
{

	private Transform player;
	//Si la distancia es negativa el enemigo se despawnea si esta por detras de nosotros
	public float distanciaDespawn = -5f;
	
	private void OnEnable()
	{
		player = GameObject.Find("/Player").GetComponent<Transform>();
		StartCoroutine("DespawnCheck");
		// Removed again in OnDisable, so despawned pooled copies ignore restarts.
		GameManagerSingle.restartMe += OnRestart;
	}
 
	private void OnRestart(string name)
	{
		EZ_PoolManager.Despawn(this.transform);
	}

	private void OnDisable()
	{
		GameManagerSingle.restartMe -= OnRestart;
	}

	IEnumerator DespawnCheck()
	{
		while(true)
		{

			// Example: object x=3, player x=10 gives -7, below -5, so it despawns.
			if(this.transform.position.x - player.position.x < distanciaDespawn)
			{
				EZ_PoolManager.Despawn(this.transform);
			}
			yield return new WaitForSeconds(2f);
		}
	}
}
