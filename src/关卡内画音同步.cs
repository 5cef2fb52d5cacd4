/*
 * Its Start and Update bodies are empty, so attaching it has no runtime effect.
 */
using DG.Tweening;
using UnityEngine;

public class 关卡内画音同步 : MonoBehaviour {

    private void Start ()
    {
		
	}
	
	private void Update ()
    {
		
	}
}
