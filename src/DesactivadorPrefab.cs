/*
 * When any 2D collider enters this trigger, deactivates every GameObject in objetos.
 */
using UnityEngine;

public class DesactivadorPrefab : MonoBehaviour
{

	public GameObject[] objetos = new GameObject[0];

    private void OnTriggerEnter2D(Collider2D col)
    {

        foreach(GameObject go in objetos)
        {
            go.SetActive(false);
        }

    }
}
