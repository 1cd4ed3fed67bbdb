using System.Collections.Generic;
using UnityEngine;

public class ObjectPool {
    // 쉬고 있는 오브젝트, 없으면 새로 만들어 풀에 추가
    public static GameObject Pool(List<GameObject> pool, GameObject prefab, bool bActive) {
        GameObject obj = pool.Find(x => !x.activeSelf);
        if (obj == null) {
            obj = Object.Instantiate(prefab);
            pool.Add(obj);
        }
        if (bActive) obj.SetActive(true);
        return obj;
    }
}
