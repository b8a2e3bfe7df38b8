/*
 * Turns drags on a UI image into a movement value fed to the player every frame, falling back to
 * keyboard axes when the stick is idle. Releasing recentres the knob and zeroes the input.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class VirtualJoystickControl : MonoBehaviour, IDragHandler, IPointerUpHandler, IPointerDownHandler
{
	private Image imgBack , imgJoystick;
	private Vector3 inputVector;
	
	public GameObject objPlayer;
	
	private float x , y;

    // Start is called before the first frame update
    void Start()
    {
		x = 0;
		y = 0;
        imgBack = GetComponent<Image>();
		imgJoystick = transform.GetChild(0).GetComponent<Image>();
    }

    // Update is called once per frame
    void Update()
    {
		x = Horizontal();
		y += Vertical() * -1;
		
		if(y > 50)
		{
			y = 50;
		}else if(y < -25)
		{
			y = -25;
		}
		
		
		objPlayer.GetComponent<Player>().MovePlayer(x);
    }
	
	public virtual void OnDrag(PointerEventData ped)
	{
		Vector2 pos;
		if(RectTransformUtility.ScreenPointToLocalPointInRectangle(imgBack.rectTransform, ped.position, ped.pressEventCamera, out pos))
		{
			// Divides the touch point by the backing image size, so the stick's range is measured
			// in fractions of its width and height.
			pos.x = (pos.x / imgBack.rectTransform.sizeDelta.x);
			pos.y = (pos.y / imgBack.rectTransform.sizeDelta.y);
			
			inputVector = new Vector3(pos.x-0.1f, 0, pos.y);
			// Clamped to length 1, then the knob is placed inside the backing image, inset 55
			// units from its half size.
			inputVector = (inputVector.magnitude > 1.0f) ? inputVector.normalized : inputVector;
			
			imgJoystick.rectTransform.anchoredPosition = new Vector3(inputVector.x * (imgBack.rectTransform.sizeDelta.x/2 - 55), inputVector.z * (imgBack.rectTransform.sizeDelta.y/2 - 55));
		}
	}
	
	public virtual void OnPointerDown(PointerEventData ped)
	{
		OnDrag(ped);
	}
	
	public virtual void OnPointerUp(PointerEventData ped)
	{
		inputVector = Vector3.zero;
		imgJoystick.rectTransform.anchoredPosition = Vector3.zero;
	}
	
	public float Horizontal()
	{
		// A non-zero joystick value wins; zero, after release or before any drag, falls back to
		// the Input axis.
		if(inputVector.x != 0)
		return inputVector.x;
		else
		return Input.GetAxis("Horizontal");
	}
	
	public float Vertical()
	{
		if(inputVector.z != 0)
		return inputVector.z;
		else
		return Input.GetAxis("Vertical");
	}
}
