-- 数据库结构：程序目录下没有数据库文件时由 MyModule 按此创建
CREATE TABLE 环节设置 (id INTEGER PRIMARY KEY, 名称 TEXT, 序号 INTEGER, 子环节 BOOLEAN DEFAULT 0);
CREATE TABLE 系统设置 (id INTEGER PRIMARY KEY, 环节名称 TEXT, 名称 TEXT, 抢答 BOOLEAN DEFAULT 0, 是否提示 BOOLEAN DEFAULT 0,
    是否随机 BOOLEAN DEFAULT 0, 是否显示答题卡 BOOLEAN DEFAULT 0, 抽题 BOOLEAN DEFAULT 0, 是否答题器 BOOLEAN DEFAULT 0,
    是否倒计时 BOOLEAN DEFAULT 0, 是否立即倒计时 BOOLEAN DEFAULT 0, 是否透明 BOOLEAN DEFAULT 0, 分值 REAL DEFAULT 10,
    时间 INTEGER DEFAULT 30, 计时模式 INTEGER DEFAULT 0, 每行个数 INTEGER DEFAULT 5, 抢答模式 INTEGER DEFAULT 3);
CREATE TABLE 题库 (ID INTEGER PRIMARY KEY, 序号 INTEGER, 题目 TEXT, 答案 TEXT, 照片 BLOB, 音频 TEXT, 视频 TEXT, 题目类型 TEXT, 分类 TEXT);
CREATE TABLE 代表队信息 (id INTEGER PRIMARY KEY, 名称 TEXT, 得分 REAL DEFAULT 0, 是否显示 BOOLEAN DEFAULT 1, 答题器编号 TEXT DEFAULT '');
CREATE TABLE 抢答数据 (id INTEGER PRIMARY KEY, userid INTEGER, respondid INTEGER, SpanTime REAL, State TEXT);
CREATE TABLE 背景图片 (id INTEGER PRIMARY KEY, 照片 BLOB, 备注 TEXT);
INSERT INTO 背景图片 (id, 备注) VALUES (1, '备用'), (2, '默认背景'), (3, '答题卡按钮'), (4, '环节规则'), (5, '环节按钮'),
    (6, '题目'), (7, '答案'), (8, '题号'), (9, '时间'), (10, '子环节按钮'), (11, '提示'), (12, '代表队名称'),
    (13, '抽题标签'), (14, '抽题画面'), (15, '答题卡画面'), (16, '排名画面'), (17, '规则画面'), (18, '子环节画面'),
    (19, '代表队面板'), (20, '分数');
