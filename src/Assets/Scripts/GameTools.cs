/*
 * Provides a scene-wide helper component, reached through a lazily found single instance, for UI
 * scaling, instantiation, key-press dispatch and random list picks. Both InstantiateObject
 * overloads multiply the new object's RectTransform size by ScaleFactor, which compares the
 * current screen to a 1980x1080 reference.
 */
using UnityEngine;
using UnityEngine.Events;
using System.Collections.Generic;
public class GameTools : MonoBehaviour
{
    //PATTERN SINGLETON
    static GameTools instance;
    public static GameTools MyInstance
    {
        get
        {
            // If no GameTools exists in the scene, null is returned and each later call searches
            // again.
            if (instance == null)
            {
                instance = FindObjectOfType<GameTools>();
            }
            return instance;
        }
    }

    //PARAMETROS DE ESCALADO
    public Vector2 ScaleFactor()
    {
        Vector2 changeSize;
        Vector2 screenSize;
        screenSize.x = Screen.width;
        screenSize.y = Screen.height;
        // Example: a 990x540 screen gives a factor of (0.5, 0.5).
        changeSize.x = screenSize.x / 1980;
        changeSize.y = screenSize.y / 1080;
        return (changeSize);
    }

    public GameObject InstantiateObject(GameObject obj, Transform parent)
    {
        GameObject newObj = Instantiate(obj, parent);
        // This overload assumes a RectTransform; the positioned overload checks for one first.
        newObj.GetComponent<RectTransform>().sizeDelta *= ScaleFactor();
        return newObj;
    }

    public GameObject InstantiateObject(GameObject obj, Vector3 position, Transform parent)
    {
        GameObject newObj = Instantiate(obj, position, Quaternion.identity, parent);
        if (newObj.GetComponent<RectTransform>() != null)
        {
            newObj.GetComponent<RectTransform>().sizeDelta *= ScaleFactor();
        }
        return newObj;
    }

    //INPUTS
    public void KeyPressedAction(KeyCode keyCode, UnityAction onPressed, UnityAction onNotPressed)
    {
        if (Input.GetKeyDown(keyCode))
        {
            if (onPressed != null)
            {
                onPressed.Invoke();
            }
        }
        else if (Input.anyKeyDown)
        {
            // onNotPressed fires only for a key other than keyCode in that frame; clicks of mouse
            // buttons 0-2 are excluded.
            if (!Input.GetKeyDown(keyCode) && !Input.GetMouseButtonDown(0) && !Input.GetMouseButtonDown(1) && !Input.GetMouseButtonDown(2))
            {
                if (onNotPressed != null)
                {
                    onNotPressed.Invoke();
                }
            }
        }
    }

    //METODOS GENERICOS
    public T GetRandomElement<T>(List<T> list)
    {
        // The int overload of Random.Range excludes the upper bound, so the index stays below
        // Count; an empty list throws.
        return list[Random.Range(0, list.Count)];
    }
}
