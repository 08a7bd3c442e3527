using UnityEngine;

/// <summary>
/// Button handlers on the Manager object: the market, and the horse selection that GameStart needs.
/// </summary>
public class ButtonScripts : MonoBehaviour
{
    public void Market(){
        Application.LoadLevel("market");
    }

    /// <summary>
    /// Puts horse i at the selection point, replacing the one shown before, and the camera in front of it.
    /// </summary>
    public void SelectHorse(int i){
        GameManager gameManager = GetComponent<GameManager>();
        if (gameManager.selectedHorse != null){
            Destroy(gameManager.selectedHorse);
        }
        gameManager.selectedHorse = (GameObject)Instantiate(gameManager.horsePrebs[i].HorsePrefab, gameManager.horseSelectPoint.position, gameManager.horseSelectPoint.rotation);
        gameManager.selectedHorseInt = i;
        Camera.main.transform.position = gameManager.horseSelectCameraPoint.position;
        Camera.main.transform.rotation = gameManager.horseSelectCameraPoint.rotation;
    }
}
