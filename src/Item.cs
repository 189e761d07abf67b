/*
 * A cargo item: remembers its local position and angles on Awake, and RecoverItem puts them back.
 */
using UnityEngine;

public class Item : MonoBehaviour
{
    private Vector3 _originalLocalPos;
    private Vector3 _originalLocalAngle;

    private void Awake()
    {
        _originalLocalPos = transform.localPosition;
        _originalLocalAngle = transform.localEulerAngles;
    }

    public void RecoverItem()
    {
        transform.localPosition = _originalLocalPos;
        transform.localEulerAngles = _originalLocalAngle;
    }
}
