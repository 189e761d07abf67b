/*
 * Remembers this object's local pose and parent on Awake, and on RecoverItemsPos puts it back
 * three units lower, resets every child Item, then detaches the object to the scene root after one
 * second.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ItemsRoot : MonoBehaviour
{
    private Vector3 _originalLocalPos;
    private Vector3 _originalLoaclAngle;
    private Item[] Items;
    private Transform _originalParent;
    private void Awake()
    {
        _originalLocalPos = transform.localPosition;
        _originalLoaclAngle = transform.localEulerAngles;
        _originalParent = transform.parent;
        // Items is gathered once here and only from active children, so Items added later or
        // inactive at this point are never reset.
        Items = gameObject.GetComponentsInChildren<Item>();
    }
    public void RecoverItemsPos()
    {
        transform.SetParent(_originalParent);
        transform.localPosition = new Vector3(_originalLocalPos.x, _originalLocalPos.y-3, _originalLocalPos.z);
        transform.localEulerAngles = _originalLoaclAngle;
        for(int i = 0;i < Items.Length; i++)
        {
            Items[i].RecoverItem();
        }
        StartCoroutine(WaitToSetItemsParent());
    }
    IEnumerator WaitToSetItemsParent()
    {
        yield return new WaitForSeconds(1.0f);
        this.transform.SetParent(null);
    }
}
