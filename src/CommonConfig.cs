using UnityEngine;

//公共配置这件夹
public class CommonConfig {

    //服务器的路由
    public static int ROUTER_FEIWU_PORT = 22322;//测试服务器路由
    //外网服务器的路由
    public static int ROUTER_HUYANFEI_PORT = 22422;
    //工程服务器的路由
    public static int ROUTER_GONGCHENG_PORT = 22324;
    //外网测试服务器 Netzone ID
    public static int ROUTER_OUTNET_TEST_NETZONEID = 100;
    //测试服务器 Netzone ID
    public static int ROUTER_XUFEI_TEST_NETZONEID = 101;
    //测试服务器 Netzone ID
    public static int ROUTER_XIAOHU_TEST_NETZONEID = 102;
    //工程测试服务器 Netzone ID
    public static int ROUTER_GONGCHENG_TEST_NETZONEID = 103;
    //内网服务器 Netzone ID
    public static int ROUTER_INNET_TEST_NETZONEID = 104;
    //U9外网服务器Netzone ID
    public static int ROUTER_U9OUTNET_TEST_NETZONEID = 105;

    //是否检测下载更新
    public static bool DOWNLOAD_OPEN = true;

    //最多的版本位数
    public static int MAX_VERSION_LEN = 4;
}
