/*
 * Handles a held button like ArrowBtnControl, but keeps only its own flag and never sets the
 * Player's isButtonPressed. Each MovePlayer call's StopWalk therefore does not see this hold.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
public class ArrowButton : MonoBehaviour,IPointerDownHandler,IPointerUpHandler
{
    public GameObject Player;
    public float fMoveValue;
    public bool buttonPressed;
    void Update()
    {
        if(buttonPressed)
        {
            Player.GetComponent<Player>().MovePlayer(fMoveValue);
        }
    }
    public void OnPointerDown(PointerEventData eventData)
    {
        buttonPressed=true;
           
    }
    public void OnPointerUp(PointerEventData eventData)
    {
        buttonPressed=false;
         Player.GetComponent<Player>().MovePlayer(0);
    }
}
