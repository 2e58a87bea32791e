// Stand-in for NGUI's slider; NGUI is not in the repo. A new sliderValue is reported to OnSliderChange on its own object, as dragging the slider does.
using UnityEngine;

public class UISlider : MonoBehaviour {
	private float value;

	public float sliderValue {
		get { return value; }
		set {
			if (value == this.value) return;
			this.value = value;
			gameObject.SendMessage("OnSliderChange", value);
		}
	}
}
