/*
 * Saves, loads and deletes the public fields of an object as separate PlayerPrefs entries using
 * reflection. Each field is stored under the key name + "." + field name, so Save("user", info)
 * writes keys such as "user.mAccount". The type is picked by the field type's CLR name: String,
 * Int32 or Int64, and Single. Fields of any other type are skipped both when saving and when
 * loading. GetValue and Del need a parameterless constructor because they build an empty instance
 * to list its fields.
 */
using UnityEngine;
using System;
using System.Reflection;

public class PlayerPrefsExtend {

    //可以储存自定义数据结构, 最好不要传入直接父类为[UnityEngine.Object]的结构(原理如下)
    //因为这个泛型函数是通过传入的结构申请内存的...
    //绝大部分时候Unity游戏适用普通的数据结构不应该继承UnityEngine.Object什么类
    //所以应该会减少很多使用[PlayerPrefsExtend]不得不处理的特殊情况...
    //PlayerPrefs最多只能存储3种数据类型.
    //本类通过反射解决了存储自定义数据结构(如UserData,FB_UserData)的问题

    //存储数据
    public static void Save(string name, object o){
        
        Type type = o.GetType();
        FieldInfo[] fields = type.GetFields();
      
        for (int i = 0; i < fields.Length; i++)
        {
            string kname = name + "." + fields[i].Name;
            if (kname != null && kname.Length > 0)
            {
                switch (fields[i].FieldType.Name)
                {
                    case "String":
                        // A null string field is stored as an empty string.
                        PlayerPrefs.SetString(kname, Convert.ToString(fields[i].GetValue(o)));
                        break;
                    case "Int32":
                    case "Int64":
                    case "Int":
                    case "uInt":
                        // Values are converted to long first, then stored as int.
                        PlayerPrefs.SetInt(kname, unchecked((int)Convert.ToInt64(fields[i].GetValue(o))));
                        break;
                    case "Single":
                    case "Float":
                        // A direct cast from object, so the field must hold a boxed float.
                        PlayerPrefs.SetFloat(kname, (float)fields[i].GetValue(o));
                        break;
                }
            }
        }
        
    }
    //读取数据
    public static T GetValue<T>(string name) where T : new()
    {
        // Start from a default instance; fields of unsupported types keep their constructor
        // values.
        object o = new T();
        Type type = o.GetType();
        FieldInfo[] fields = type.GetFields();

        for (int i = 0; i < fields.Length; i++)
        {
            string kname = name + "." + fields[i].Name;
            if (kname != null && kname.Length > 0)
            {
                switch (fields[i].FieldType.Name)
                {
                    case "String":
                        // A missing key gives PlayerPrefs' default: an empty string, or 0 for
                        // numbers.
                        fields[i].SetValue(o, PlayerPrefs.GetString(kname));
                        break;
                    case "Int32":
                    case "Int64":
                    case "Int":
                    case "uInt":
                        fields[i].SetValue(o, PlayerPrefs.GetInt(kname));
                        break;
                    case "Single":
                    case "Float":
                        fields[i].SetValue(o, PlayerPrefs.GetFloat(kname));
                        break;
                }
            }
        }
        
        return (T)o;

    }
    //删除数据
    public static void Del<T>(string name) where T : new()
    {
        T o = new T();
        Type type = o.GetType();
        FieldInfo[] fields = type.GetFields();

        for (int i = 0; i < fields.Length; i++)
        {
            string kname = name + "." + fields[i].Name;
            if (kname != null && kname.Length > 0)
            {
                // Only keys that exist are deleted, so deleting a name that was never saved does
                // nothing.
                if (PlayerPrefs.HasKey(kname))
                    PlayerPrefs.DeleteKey(kname);
            }
        }
    }

}
