-- 数据库结构: every table and column the server (Common/RequestHandler1.RequestHandler.Operations/HyperServer) and the console (NSEC.Core/NSEC.Core2.ReportForm/FenroVo) name in SQL.
-- Loaded into ServerProfile.DB_Name (nsec) by scripts/db.sh; IM_DB_Name (nsec_im) stays empty, no SQL targets it.
-- Keys only where SQL needs them (upserts, INSERT IGNORE dedup, ids read but never inserted).
SET NAMES utf8mb4;

-- 管理员 (FenroVo AccountData, NSEC.Core2.ReportForm InternalLog; mark for HyperServer.Dao.AdminDao)
CREATE TABLE IF NOT EXISTS tbl_admin (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  name VARCHAR(64),
  password VARCHAR(64),
  super_admin INT DEFAULT 0,
  create_date DATETIME,
  mark INT NOT NULL DEFAULT 0
) DEFAULT CHARSET=utf8mb4;

-- 终端 (TerminalDao, OrganizationDao; console joins on uid and dept)
CREATE TABLE IF NOT EXISTS tbl_computer (
  uid VARCHAR(64) NOT NULL PRIMARY KEY,
  ip VARCHAR(64),
  user_name VARCHAR(255),
  dept VARCHAR(64) NOT NULL DEFAULT '-1',
  mark INT NOT NULL DEFAULT 0,
  version VARCHAR(32),
  additional MEDIUMTEXT,
  update_date DATETIME
) DEFAULT CHARSET=utf8mb4;

-- 部门
CREATE TABLE IF NOT EXISTS tbl_dept (
  id VARCHAR(64) NOT NULL PRIMARY KEY,
  parent VARCHAR(64) NOT NULL DEFAULT '0',
  dept_name VARCHAR(255),
  dept_manager VARCHAR(64),
  phone VARCHAR(64),
  note VARCHAR(255),
  insert_date DATETIME,
  update_date DATETIME
) DEFAULT CHARSET=utf8mb4;

-- 终端会话 (SessionDao.UpdateSession) and Windows sessions (OSDao.GetWinSessionInfo)
CREATE TABLE IF NOT EXISTS tbl_session (
  uid VARCHAR(64) NOT NULL PRIMARY KEY,
  mark INT NOT NULL DEFAULT 0,
  active_status INT NOT NULL DEFAULT 0,
  serv_port INT NOT NULL DEFAULT 0,
  user_port INT NOT NULL DEFAULT 0,
  connection_type INT NOT NULL DEFAULT 0,
  update_time DATETIME
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS tbl_win_session (
  uid VARCHAR(64) NOT NULL,
  session_id INT NOT NULL,
  agent_pid INT NOT NULL DEFAULT 0,
  agent_port INT NOT NULL DEFAULT 0,
  user_name VARCHAR(255)
) DEFAULT CHARSET=utf8mb4;

-- 策略
CREATE TABLE IF NOT EXISTS tbl_policy (
  policy_id INT NOT NULL,
  uid VARCHAR(64) NOT NULL,
  update_date DATETIME,
  additional MEDIUMTEXT,
  UNIQUE KEY (policy_id, uid)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS tbl_policy2 (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  policy_id INT NOT NULL,
  name VARCHAR(255),
  des VARCHAR(255),
  state INT NOT NULL DEFAULT 0,
  uids MEDIUMTEXT,
  update_date DATETIME,
  additional MEDIUMTEXT
) DEFAULT CHARSET=utf8mb4;

-- per-terminal policy details (upsert by uid)
CREATE TABLE IF NOT EXISTS tbl_webbanlist (
  uid VARCHAR(64) NOT NULL PRIMARY KEY,
  classname TEXT,
  keywords TEXT,
  livetime VARCHAR(64),
  blackorwhite INT
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS tbl_appban (
  uid VARCHAR(64) NOT NULL PRIMARY KEY,
  livetime VARCHAR(64),
  appban MEDIUMTEXT
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS tbl_devcon (
  uid VARCHAR(64) NOT NULL PRIMARY KEY,
  policyxml MEDIUMTEXT
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS tbl_gpolicy (
  uid VARCHAR(64) NOT NULL PRIMARY KEY,
  gpolicy MEDIUMTEXT
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS tbl_screcord (
  uid VARCHAR(64) NOT NULL PRIMARY KEY,
  process TEXT,
  qa INT,
  SPF INT,
  type INT
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS tbl_roudisk (
  uid VARCHAR(64) NOT NULL PRIMARY KEY,
  access1 INT,
  access2 INT,
  access3 INT,
  ro_ids TEXT,
  type INT
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS tbl_regedudisk (
  id BIGINT NOT NULL PRIMARY KEY,
  friname VARCHAR(255),
  remark VARCHAR(255),
  reg_date DATETIME,
  lastuse_date DATETIME
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS tbl_system_diskcrypt_key (
  id VARCHAR(64) NOT NULL PRIMARY KEY,
  disk_key TEXT,
  type INT,
  des VARCHAR(255),
  update_time DATETIME
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS tbl_des_zone (
  id VARCHAR(64) NOT NULL PRIMARY KEY,
  name VARCHAR(255),
  des VARCHAR(255),
  init_time DATETIME,
  parameter MEDIUMTEXT
) DEFAULT CHARSET=utf8mb4;

-- 记录
CREATE TABLE IF NOT EXISTS tbl_webrecord (
  uid VARCHAR(64),
  title VARCHAR(1024),
  url TEXT,
  domain VARCHAR(255),
  major_type VARCHAR(255),
  date DATETIME
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS tbl_mail (
  uid VARCHAR(64),
  date DATETIME
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS tbl_print (
  uid VARCHAR(64),
  title VARCHAR(1024),
  printer VARCHAR(255),
  page INT,
  date DATETIME
) DEFAULT CHARSET=utf8mb4;

-- 文件操作记录 (FenroVo FileOperData): type 1复制 2移动; usb 1源在U盘 2目标在U盘 3都在U盘
CREATE TABLE IF NOT EXISTS tbl_fileoper (
  uid VARCHAR(64),
  type INT,
  src TEXT,
  dst TEXT,
  usb INT NOT NULL DEFAULT 0,
  date DATETIME
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS tbl_leaktrack (
  uid VARCHAR(64),
  guid VARCHAR(64),
  des TEXT,
  file TEXT,
  rank INT,
  date DATETIME
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS tbl_backup (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  uid VARCHAR(64),
  src TEXT,
  file_extension VARCHAR(32),
  size BIGINT,
  modify_time DATETIME,
  backup_name VARCHAR(255),
  backup_time DATETIME,
  url TEXT,
  newest_flg INT NOT NULL DEFAULT 1
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS tbl_record_identityverify (
  uid VARCHAR(64) NOT NULL,
  time DATETIME NOT NULL,
  name VARCHAR(255) NOT NULL,
  result INT,
  UNIQUE KEY (uid, time, name)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS tbl_record_unauthedconnection (
  uid VARCHAR(64),
  pid INT,
  process_name VARCHAR(255),
  image_description VARCHAR(255),
  description VARCHAR(255),
  protocol VARCHAR(16),
  ip VARCHAR(64),
  port INT,
  state INT,
  time VARCHAR(32)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS tbl_internal_log (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  `group` VARCHAR(64),
  type INT,
  uid VARCHAR(64),
  message TEXT,
  time DATETIME,
  additional TEXT
) DEFAULT CHARSET=utf8mb4;

-- 网络 / NAC
CREATE TABLE IF NOT EXISTS tbl_nac_device (
  nac_id VARCHAR(64),
  name VARCHAR(255),
  description VARCHAR(255),
  mac VARCHAR(64)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS tbl_net_ipsec_state (
  guid VARCHAR(64),
  uid VARCHAR(64),
  name VARCHAR(255),
  des VARCHAR(255),
  modify_time VARCHAR(32),
  state INT
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS tbl_net_globalstate (
  uid VARCHAR(64),
  image VARCHAR(255),
  pid INT,
  protocol VARCHAR(16),
  local VARCHAR(64),
  remote VARCHAR(64),
  state VARCHAR(32),
  path TEXT,
  time DATETIME
) DEFAULT CHARSET=utf8mb4;

-- 运维
CREATE TABLE IF NOT EXISTS tbl_om_assets (
  uid VARCHAR(64),
  type INT,
  mark VARCHAR(255),
  additional TEXT,
  update_time DATETIME
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS tbl_om_assets_changed (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  uid VARCHAR(64),
  type INT,
  pre TEXT,
  current TEXT,
  time DATETIME
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS tbl_om_distribution (
  guid VARCHAR(64) NOT NULL PRIMARY KEY,
  name VARCHAR(255),
  type INT,
  runas INT,
  raw_name VARCHAR(255),
  size BIGINT,
  dst_path VARCHAR(1024),
  uids MEDIUMTEXT,
  additional MEDIUMTEXT,
  date DATETIME,
  icon16 MEDIUMTEXT
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS tbl_om_distribution_process (
  guid VARCHAR(64) NOT NULL,
  uid VARCHAR(64) NOT NULL,
  source INT,
  begin_time VARCHAR(32),
  end_time VARCHAR(32),
  state INT,
  UNIQUE KEY (guid, uid)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS tbl_om_installed_software (
  uid VARCHAR(64),
  name VARCHAR(255),
  version VARCHAR(64),
  publisher VARCHAR(255),
  install VARCHAR(1024),
  installed_time VARCHAR(32),
  size VARCHAR(32),
  help_url VARCHAR(1024),
  support_url VARCHAR(1024)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS tbl_om_updates (
  uid VARCHAR(64),
  title VARCHAR(1024),
  description TEXT,
  deadline VARCHAR(32),
  installed INT,
  support_url VARCHAR(1024),
  moreinfo_urls TEXT,
  type INT,
  update_id VARCHAR(64),
  bundled_updates TEXT,
  revision_number INT,
  msrc_severity VARCHAR(32),
  security_bulletin_ids TEXT,
  kbarticles_ids TEXT
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS tbl_om_supportticket (
  id VARCHAR(64) NOT NULL PRIMARY KEY,
  uid VARCHAR(64),
  type INT,
  title VARCHAR(255),
  content TEXT,
  tel VARCHAR(64),
  time DATETIME,
  state INT,
  result TEXT
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS tbl_om_accounts (
  uid VARCHAR(64),
  sid VARCHAR(255),
  account_type INT,
  account_name VARCHAR(255),
  password VARCHAR(255),
  password_length INT,
  valid INT NOT NULL DEFAULT 1,
  expiration INT NOT NULL DEFAULT 0,
  expiration_date DATETIME,
  staff_name VARCHAR(64),
  staff_dept VARCHAR(64),
  staff_position VARCHAR(64),
  staff_sex INT,
  office_phone VARCHAR(64),
  staff_tel VARCHAR(64),
  staff_email VARCHAR(255),
  staff_address VARCHAR(255),
  staff_birth VARCHAR(32),
  additional TEXT
) DEFAULT CHARSET=utf8mb4;

-- 统计 (upserts per uid and day)
CREATE TABLE IF NOT EXISTS tbl_stat_basic (
  uid VARCHAR(64) NOT NULL,
  date DATE NOT NULL,
  os_run INT NOT NULL DEFAULT 0,
  os_idle INT NOT NULL DEFAULT 0,
  im INT NOT NULL DEFAULT 0,
  web INT NOT NULL DEFAULT 0,
  session_idle INT NOT NULL DEFAULT 0,
  user_idle INT NOT NULL DEFAULT 0,
  user_active INT NOT NULL DEFAULT 0,
  UNIQUE KEY (uid, date)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS tbl_stat_traffic (
  uid VARCHAR(64) NOT NULL,
  date DATE NOT NULL,
  up BIGINT NOT NULL DEFAULT 0,
  down BIGINT NOT NULL DEFAULT 0,
  UNIQUE KEY (uid, date)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS tbl_stat_software (
  uid VARCHAR(64),
  des VARCHAR(255),
  run INT,
  date DATE
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS tbl_stat_imcount (
  uid VARCHAR(64),
  count INT,
  date DATE
) DEFAULT CHARSET=utf8mb4;

-- DLP 应用规则 (NSEC.Core AppRuleData)
CREATE TABLE IF NOT EXISTS tbl_dlp_apprule (
  guid VARCHAR(64) NOT NULL PRIMARY KEY, name VARCHAR(255), type VARCHAR(64), process VARCHAR(1024),
  des VARCHAR(1024), version VARCHAR(64), filetype VARCHAR(255), icon16 MEDIUMTEXT, l1_ctrl TEXT, l2_ctrl TEXT,
  sha256 TEXT, sha256_official TEXT, control_attributes TEXT, validation_type INT NOT NULL DEFAULT 0,
  official INT NOT NULL DEFAULT 0, update_date DATETIME
) DEFAULT CHARSET=utf8mb4;

-- 初始管理员（登录窗口提示：初始用户名和密码为 admin）
INSERT IGNORE INTO tbl_admin (id, name, password, super_admin, create_date) VALUES (1, 'admin', MD5('admin'), 1, NOW());
