namespace PelneRex.Shared.Configuration.Plugins
{
    /// <summary>
    /// Class representing Oracle configuration settings.
    /// </summary>
    public record OracleSettings()
    {
        /// <summary>
        /// PQO(Parallel Query Option) / Oracle 执行 DML 操作的并行执行机制。<br />
        /// PQO 是 Oracle RDBMS 的一个可选功能，允许将 DML 和查询操作分割成由多个副本线程或进程完成的子任务，从而屏蔽长时间的 I/O 延迟。<br />
        /// <see href="https://docs.oracle.com/cd/B28359_01/server.111/b28313/vldb.htm#VLDBG12769">https://docs.oracle.com/cd/B28359_01/server.111/b28313/vldb.htm#VLDBG12769</see> <br />
        /// DML 操作是否支持并行执行<br />默认值：true
        /// </summary>        
        public bool OracleDMLSessionParallelismEnabled { get; set; } = true;

        /// <summary>
        /// 优化器动态采样（Dynamic Sampling）级别<br />
        /// 默认值：1<br />
        /// 官方文档：<a href="https://docs.oracle.com/cd/E11882_01/server.112/e17118/hintsref.htm#SQLRF50801">动态采样</a>
        /// </summary>
        public int OracleOptimizerDynamicSamplingLevel { get; set; } = 1;

        /// <summary>
        /// Oracle数据库连接配置文件(tnsnames.ora)所在的文件夹路径<br />
        /// 默认值：空字符串
        /// </summary>
        public string OracleTnsAdminRootFolderPath { get; init; } = "";

        /// <summary>
        /// 跟踪级别，默认值：0
        /// 官方文档：<href https://docs.oracle.com/cd/B19306_01/network.102/b14212/tnsnames.htm#NETRF097>跟踪</href>
        /// </summary>
        public int OracleTraceLevel { get; init; } = 0;

        /// <summary>
        /// 跟踪选项，默认值：0
        /// 官方文档：<href https://docs.oracle.com/cd/B19306_01/network.102/b14212/tnsnames.htm#NETRF184>跟踪选项</href>
        /// </summary>
        public int OracleTraceOption { get; init; } = 0;

        /// <summary>
        /// 规定 Oracle 执行产生的跟踪文件存储目录<br />默认值：空字符串
        /// </summary>
        public string OracleTraceFileLocation { get; init; } = "";

        /// <summary>
        /// 临时表操作是否支持并行执行，默认值：true
        /// </summary>
        public bool OracleTempTablesParallelismEnabled { get; set; } = true;

        /// <summary>
        /// Oracle 任务执行的并行度，默认值：3
        /// </summary>
        public int OracleDegreeOfParallelism { get; init; } = 3;

        /// <summary>
        /// 临时表主键约束是否禁用，默认值：false
        /// </summary>
        public bool OracleTempTablesPKConstraintDisabled { get; set; } = false;

        /// <summary>
        /// 是否使用直接加载插入，加快插入速度，默认值：true
        /// </summary>
        public bool OracleUseDirectPathInsert { get; set; } = true;

        /// <summary>
        /// 受众临时表索引是否禁用，默认值：false
        /// </summary>
        public bool OracleAudienceTempTablesIndexDisabled { get; set; } = false;

        /// <summary>
        /// 是否执行表信息统计以及分析，与最终表情况分析问题、提高查询性能等有关，默认值：true
        /// </summary>
        public bool OracleRunTableStats { get; set; } = true;

        /// <summary>
        /// HASH计算是否启用，默认值：true
        /// </summary>
        public bool OracleUseHashEnabled { get; set; } = true;
    }
}
