/*
 * Fits the scene to the screen's aspect ratio once at start. It picks the first width-to-height
 * band that matches and sets the orthographic camera size, the camera's height and the heights of
 * the score, pause and geluid objects. Wider bands get a smaller camera size and lower positions.
 */
using UnityEngine;

[System.Serializable]
public class Screensize : MonoBehaviour
{
	public Camera mainCamera;
	public GameObject score;
	public GameObject pause;
	public GameObject geluid;
	public GameObject a4;
	
	public virtual void Start()
	{
		// Each test reads as width at most N times height; for 1024x768 the limit is 1152, so this
		// first band applies and the camera's position is left as it is.
		if (!(Screen.width > (Screen.height * 1.5f)))
		{
			mainCamera.orthographicSize = 12;
			score.transform.position = new Vector3(score.transform.position.x, 12, score.transform.position.z);
			geluid.transform.position = new Vector3(geluid.transform.position.x, 10.85f, geluid.transform.position.z);
			pause.transform.position = new Vector3(pause.transform.position.x, 10.85f, pause.transform.position.z);
		}
		else if (!(Screen.width > (Screen.height * 1.6f)))
		{
			mainCamera.orthographicSize = 11;
			mainCamera.transform.position = new Vector3(mainCamera.transform.position.x, 0, mainCamera.transform.position.z);
			score.transform.position = new Vector3(score.transform.position.x, 10.7f, score.transform.position.z);
			geluid.transform.position = new Vector3(geluid.transform.position.x, 9.5f, geluid.transform.position.z);
			pause.transform.position = new Vector3(pause.transform.position.x, 9.5f, pause.transform.position.z);
		}
		else if (!(Screen.width > (Screen.height * 1.67f)))
		{
			mainCamera.orthographicSize = 10.6f;
			mainCamera.transform.position = new Vector3(mainCamera.transform.position.x, -0.4f, mainCamera.transform.position.z);
			score.transform.position = new Vector3(score.transform.position.x, 10, score.transform.position.z);
			pause.transform.position = new Vector3(pause.transform.position.x, 8.7f, pause.transform.position.z);
			geluid.transform.position = new Vector3(geluid.transform.position.x, 8.7f, geluid.transform.position.z);
		}
		else if (!(Screen.width > (Screen.height * 1.71f)))
		{
			mainCamera.orthographicSize = 10.4f;
			mainCamera.transform.position = new Vector3(mainCamera.transform.position.x, -0.6f, mainCamera.transform.position.z);
			score.transform.position = new Vector3(score.transform.position.x, 9.6f, score.transform.position.z);
			pause.transform.position = new Vector3(pause.transform.position.x, 8.3f, pause.transform.position.z);
			geluid.transform.position = new Vector3(geluid.transform.position.x, 8.3f, geluid.transform.position.z);
		}
		else if (!(Screen.width < (Screen.height * 1.73f)))
		{
			mainCamera.orthographicSize = 10;
			mainCamera.transform.position = new Vector3(mainCamera.transform.position.x, -1, mainCamera.transform.position.z);
			score.transform.position = new Vector3(score.transform.position.x, 8.9f, score.transform.position.z);
			pause.transform.position = new Vector3(pause.transform.position.x, 7.6f, pause.transform.position.z);
			geluid.transform.position = new Vector3(geluid.transform.position.x, 7.6f, geluid.transform.position.z);
		}
	}
	
	public virtual void Update()
	{
	}
}
