/*
 * Returns the play guide for the help screen as Markdown text in the language the caller asks for.
 * Play picks a text by exact match on a language code. Most languages have their text written
 * inline as raw string literals. The "ja" code returns PlayJa instead, and every code not listed
 * returns PlayEn, so a language always gets some text. Each text uses # and ## headings, "- "
 * bullet lists, "> " note lines and pipe-delimited table rows.
 */
using System;

namespace JPEmuRenamer.Services
{
    /// <summary>
    /// ヘルプ（使い方ガイド）の本文。タブごとに Markdown で持ち、設定画面の言語に合わせて返す。
    /// </summary>
    public static partial class HelpContent
    {
        /// <summary>
        /// Matches lang exactly and case-sensitively, with no trimming and no prefix match, so
        /// "zh-Hant" picks the Traditional Chinese text while "ZH" or "zh-TW" falls to PlayEn. Null
        /// matches no constant arm, so it also reaches the discard arm and returns PlayEn. The
        /// literals have no $ prefix, so {rom}, {romdir} and {romname} stay in the text as written.
        /// The indentation of each closing """ is stripped from every line, so headings and tables
        /// start at column 0.
        /// </summary>
        public static string Play(string lang) => lang switch
        {
            "ja" => PlayJa,
            "zh" => """
                # 入门
                JPEmu Renamer 是一款启动器，可以管理你自己提取的 ROM 并直接游玩。游玩时可以使用应用内置的模拟器（内置核心），也可以使用你自己准备的模拟器（外部模拟器）。

                ## 从设置到游玩
                - 一开始没有任何机种。用左下角的“+ 添加机种”，以喜欢的名称创建机种（例如：Famicom、红白机、NES）
                - 选中创建的机种，在“机种设置”中指定 ROM 文件夹
                - 在上方的“游玩”标签页选择想玩的游戏
                - 按“▶ 启动”。首次使用的核心会询问是否当场下载
                - 玩完后按 `Esc` 返回启动器

                > 请使用从自己拥有的软件中提取的 ROM。

                # 机种设置
                在左侧列表中选择机种，打开右上角的“机种设置”。新机种可用“+ 添加机种”添加。使用“从候选中选择”会自动填入扩展名、图标、颜色和内置核心。

                | 项目 | 内容 |
                | 机种名称 | 在列表中显示的名称 |
                | 图标・颜色 | 机种列表中的图标。也可以使用自定义图片（PNG/ICO/JPG） |
                | DAT 文件 | 重命名时使用的游戏列表（OfflineList 格式）。只玩游戏的话可以留空 |
                | ROM 文件夹 | 存放 ROM 的文件夹。有多个时用 `;` 分隔 |
                | 扩展名 | 要读取的文件扩展名（例如：`.nes;.zip`） |
                | 默认启动方式 | 内置核心或外部模拟器 |
                | 内置核心 | 此机种使用的核心。用“下载”“更新”获取 |
                | 外部模拟器・参数 | 用外部模拟器游玩时指定 |

                ## 需要 BIOS 的机种
                磁碟机、Mega-CD、PC Engine CD-ROM²、世嘉土星、Neo Geo 等需要 BIOS 文件。所需的文件名显示在“机种设置”的内置核心下方。请把 BIOS 放到“游玩设置”→“详细”→“BIOS 文件夹”（默认是设置文件夹中的 `system`）。

                # 启动游戏
                ## 启动方法
                - 选择游戏后按“▶ 启动”
                - 双击游戏
                - 选择游戏后按 `Enter`

                ## 切换启动方式
                右键单击游戏，可以选择“用内置核心启动”或“用外部模拟器启动”。默认启动方式可在“机种设置”中更改。

                ## 外部模拟器的参数
                | 写法 | 替换为 |
                | `{rom}` | ROM 的完整路径 |
                | `{romdir}` | ROM 所在的文件夹 |
                | `{romname}` | ROM 的文件名（不含扩展名） |

                # 游玩时的操作
                ## 键盘的标准布局
                A/B 等名称按超级任天堂的按钮布局（右为 A，下为 B）。

                | 操作 | 按键 |
                | 十字键 | `↑` `↓` `←` `→` |
                | A / B | `X` / `Z` |
                | X / Y | `S` / `A` |
                | L / R | `Q` / `W` |
                | L2 / R2 | `E` / `R` |
                | 选择 / 开始 | `右Shift` / `Enter` |

                ## 手柄
                连接的手柄会被自动识别并分配标准布局。支持 Xbox 系列（XInput）、通用 USB 手柄（DirectInput）、Switch Pro 手柄、DualSense 等。玩家 1 对应第 1 个连接的手柄，玩家 2 对应第 2 个。左摇杆也可以当作十字键使用。支持震动的游戏会让手柄震动。

                ## 快捷键
                | 操作 | 按键 | 手柄 |
                | 菜单 | `F1` | 导航键（Guide） |
                | 快进（按住期间） | `Tab` | |
                | 即时存档 | `F2` | |
                | 即时读档 | `F4` | |
                | 栏位 − / + | `F6` / `F7` | |
                | 截图 | `F12` | |
                | 切换全屏 | `F11` 或 `Alt+Enter` | |
                | 暂停 | `P` | |
                | 重置 | `F10` | |
                | 结束 | `Esc` | |

                > 按键和手柄的设置可以在“游玩设置”中自由更改。全屏时按 `Esc` 会先回到窗口。

                # 游玩时的菜单
                按 `F1`（或手柄的导航键）打开菜单，游戏会暂停。用 `↑` `↓` 选择，`Enter`（手柄 A）确定，`Esc`（手柄 B）关闭。

                | 项目 | 内容 |
                | 返回游戏 | 关闭菜单 |
                | 即时存档 / 读档 | 保存到当前栏位或从中读取 |
                | 切换栏位 | 依次切换保存栏位 |
                | 截图 | 把游戏画面保存为 PNG |
                | 全屏 / 窗口 | 切换显示 |
                | 游玩设置… | 边玩边改设置，改动会立即生效 |
                | 重置 | 重置游戏 |
                | 结束并返回启动器 | 结束游戏 |

                # 存档和即时存档
                ## 存档（电池记忆）
                在游戏内保存的数据会自动保存（约每 10 秒一次，以及结束时），下次启动时自动读取。

                ## 即时存档
                完整保存游戏当下的状态。`F2` 保存，`F4` 读取，`F6` / `F7` 切换栏位（默认 0〜9 共 10 个）。

                ## 保存位置
                | 种类 | 默认保存位置 |
                | 存档 | 设置文件夹中的 `saves\机种名` |
                | 即时存档 | 设置文件夹中的 `states\机种名` |
                | 截图 | 设置文件夹中的 `screenshots\机种名` |

                设置文件夹是 exe 所在文件夹中的 `data`，可以把整个文件夹放进 U 盘随身携带（仅当 exe 所在文件夹无法写入时才使用 `%APPDATA%\JPEmuRenamer`）。保存位置可以在“游玩设置”中更改。

                # 游玩设置
                可以从“游玩”标签页的“游玩设置”按钮、游戏的右键菜单、游玩时的菜单，或应用的“设置”中打开。

                ## 全部・机种・游戏
                设置按“全部 → 机种 → 游戏”的顺序叠加。在画面上方选择要编辑的层级。上层可以覆盖下层的值。被覆盖的项目会显示 ●，用 ↺ 可以取消覆盖。例如可以设成“全部用窗口显示，只有这个游戏用全屏”。

                ## 基本标签页
                | 分类 | 内容 |
                | 手柄・键盘 | 玩家 1 的按键。点击要改的项目，然后按下手柄按钮或按键（`Esc` 取消，`Delete` 清除） |
                | 保存位置 | 存档、即时存档、截图的文件夹 |
                | 画面 | 窗口/全屏、显示大小（原始・2 倍・3 倍・适应屏幕）、宽高比 |
                | 声音 | 音量、静音、输出设备 |

                ## 详细标签页
                | 分类 | 内容 |
                | 手柄・键盘 | 玩家 1〜4 的按键、连发、连发速度、摇杆死区、快捷键。键盘也可设置组合键（例如 `Alt+Enter`） |
                | 保存位置 | 文件夹划分方式（不划分/按机种/按游戏）、存档保存到 ROM 所在文件夹、栏位数、BIOS 文件夹 |
                | 画面 | 全屏时的分辨率和刷新率、整数倍放大、插值（清晰/平滑）、着色器（扫描线/CRT 风格）、垂直同步 |
                | 声音 | 采样率、输出方式（WASAPI 共享/独占）、延迟、音画同步校正 |
                | 核心专属 | 核心自带的设置（例如 NES 调色板、宽高比、超频）。用该核心启动一次后才会显示 |

                各标签页的“将此标签页恢复默认”可以把当前层级中该标签页的设置恢复原样。

                # 自动预览
                在“游玩”标签页选中游戏并稍停片刻，右上角会自动播放该游戏的画面。内置核心在无声音、无输入的状态下运行，展示标题画面之后开始的演示。预览需要已下载该机种的内置核心。

                | 项目 | 默认值 |
                | 开始播放 | 选中后停留 0.3 秒（快速连续移动光标时不会开始） |
                | 播放速度 | 4 倍速 |
                | 跳过开头 | 启动后的 10 秒（跳过厂商标志等） |
                | 从头重播间隔 | 60 秒 |
                | 声音・输入 | 无（也不会动到存档） |

                这些可以在应用的“设置”→“自动预览”中更改，也可以关闭。

                ## 截图
                - 预览时按右下角的“保存此画面”，会把那一刻保存为截图
                - 右键单击游戏 →“为此机种批量生成截图…”，会在后台依次启动该机种的所有 ROM，并保存指定时间点（默认 30 秒）的画面。已有截图的游戏可以跳过
                - 截图会在预览开始前，以及画面长时间不动的游戏（没有演示的游戏）中显示
                - 保存位置是设置文件夹中的 `snapshots\机种名\游戏名.png`

                > 在预览或批量截图期间启动游戏，会先停止预览再启动。

                # 批量下载/更新内置核心
                从应用的“设置”→“批量下载/更新内置核心…”打开。

                - 核心列表中会显示使用的机种、大小和状态（未下载/最新/有更新）
                - 用“已添加机种的核心”“未下载的核心”“有更新的核心”等一次选好，然后按“下载”
                - 用“全部更新”把有更新的核心一次更新到最新版

                > 核心从 libretro 官方网站下载。正在游玩的核心无法更新。

                # 遇到问题时
                | 症状 | 检查事项 |
                | 无法启动・“无法读取游戏” | 需要 BIOS 的机种请确认 BIOS 文件夹中有文件。换一个核心有时也能运行 |
                | “无法使用 OpenGL” | 这是 N64 等用 OpenGL 绘图的核心。请更新显卡驱动或选择其他核心 |
                | 声音断断续续・延迟 | 在“游玩设置”→“详细”→“声音”中加大延迟，或打开音画同步校正 |
                | 画面卡顿 | 关闭垂直同步或关掉其他应用。N64 等较重的核心需要性能较高的电脑 |
                | 手柄没有反应 | “游玩设置”上方会显示已识别的手柄。没有显示时请重新连接。第 1 个手柄是玩家 1 |
                | 全屏分辨率没有恢复 | 结束游戏，或按 `Esc` 回到窗口即可恢复原来的分辨率 |
                | 游戏开头的第一次按键没反应 | 有些游戏启动后几秒内不接受输入。请稍等后再按 |
                | 没有自动预览 | 请确认已下载该机种的内置核心，并在“设置”中打开了自动预览。应用切到后台时会暂停 |
                """,
            "ko" => """
                # 시작하기
                JPEmu Renamer는 직접 추출한 ROM을 관리하고 그대로 플레이할 수 있는 런처입니다. 플레이할 때는 앱에 내장된 에뮬레이터(내장 코어)나 직접 준비한 에뮬레이터(외부 에뮬레이터)를 사용합니다.

                ## 플레이까지의 흐름
                - 처음에는 기종이 없습니다. 왼쪽 아래의 "+ 기종 추가"에서 원하는 이름으로 기종을 만드세요(예: 패미컴, Famicom, NES)
                - 만든 기종을 선택하고 "기종 설정"에서 ROM 폴더를 지정합니다
                - 위쪽의 "플레이" 탭에서 하고 싶은 게임을 선택합니다
                - "▶ 실행"을 누릅니다. 처음 사용하는 코어는 그 자리에서 다운로드할지 묻습니다
                - 다 플레이했으면 `Esc`로 런처로 돌아갑니다

                > ROM은 직접 소유한 소프트웨어에서 추출한 것을 사용하세요.

                # 기종 설정
                왼쪽 목록에서 기종을 선택하고 오른쪽 위의 "기종 설정"을 엽니다. 새 기종은 "+ 기종 추가"로 늘릴 수 있습니다. "후보에서 선택"을 사용하면 확장자, 아이콘, 색, 내장 코어가 자동으로 입력됩니다.

                | 항목 | 내용 |
                | 기종 이름 | 목록에 표시할 이름 |
                | 아이콘·색 | 기종 목록의 아이콘. 직접 만든 이미지(PNG/ICO/JPG)도 쓸 수 있습니다 |
                | DAT 파일 | 이름 변경에 쓰는 게임 목록(OfflineList 형식). 플레이만 한다면 비워 둬도 됩니다 |
                | ROM 폴더 | ROM을 넣어 둔 폴더. 여러 개일 때는 `;`로 구분합니다 |
                | 확장자 | 읽을 파일의 확장자(예: `.nes;.zip`) |
                | 기본 실행 방법 | 내장 코어 또는 외부 에뮬레이터 |
                | 내장 코어 | 이 기종에서 쓰는 코어. "다운로드" "업데이트"로 받습니다 |
                | 외부 에뮬레이터·인수 | 외부 에뮬레이터로 플레이할 때 지정합니다 |

                ## BIOS가 필요한 기종
                디스크 시스템, 메가 CD, PC엔진 CD-ROM², 세가 새턴, 네오지오 등은 BIOS 파일이 필요합니다. 필요한 파일 이름은 "기종 설정"의 내장 코어 아래에 표시됩니다. BIOS는 "플레이 설정" → "상세" → "BIOS 폴더"(기본값은 설정 폴더의 `system`)에 넣으세요.

                # 게임 실행
                ## 실행 방법
                - 게임을 선택하고 "▶ 실행"을 누르기
                - 게임을 더블클릭하기
                - 게임을 선택하고 `Enter`를 누르기

                ## 실행 방법 바꾸기
                게임을 오른쪽 클릭하면 "내장 코어로 실행" "외부 에뮬레이터로 실행"을 고를 수 있습니다. 기본 실행 방법은 "기종 설정"에서 바꿀 수 있습니다.

                ## 외부 에뮬레이터의 인수
                | 쓰는 법 | 바뀌는 내용 |
                | `{rom}` | ROM의 전체 경로 |
                | `{romdir}` | ROM이 있는 폴더 |
                | `{romname}` | ROM의 파일 이름(확장자 없음) |

                # 플레이 중 조작
                ## 키보드 표준 배치
                A/B 등의 이름은 슈퍼 패미컴의 버튼 배치(오른쪽이 A, 아래가 B)입니다.

                | 조작 | 키 |
                | 십자키 | `↑` `↓` `←` `→` |
                | A / B | `X` / `Z` |
                | X / Y | `S` / `A` |
                | L / R | `Q` / `W` |
                | L2 / R2 | `E` / `R` |
                | 셀렉트 / 스타트 | `오른쪽 Shift` / `Enter` |

                ## 게임패드
                연결한 패드는 자동으로 인식해 표준 배치를 할당합니다. Xbox 계열(XInput), 범용 USB 패드(DirectInput), Switch Pro 컨트롤러, DualSense 등을 지원합니다. 플레이어 1에는 첫 번째로 연결한 패드, 플레이어 2에는 두 번째 패드가 대응합니다. 왼쪽 스틱으로도 십자키 조작을 할 수 있습니다. 진동을 지원하는 게임에서는 패드가 진동합니다.

                ## 단축키
                | 조작 | 키 | 패드 |
                | 메뉴 | `F1` | 가이드 버튼 |
                | 빨리 감기(누르는 동안) | `Tab` | |
                | 스테이트 저장 | `F2` | |
                | 스테이트 불러오기 | `F4` | |
                | 슬롯 − / + | `F6` / `F7` | |
                | 스크린샷 | `F12` | |
                | 전체 화면 전환 | `F11` 또는 `Alt+Enter` | |
                | 일시정지 | `P` | |
                | 리셋 | `F10` | |
                | 종료 | `Esc` | |

                > 키와 패드의 할당은 "플레이 설정"에서 자유롭게 바꿀 수 있습니다. 전체 화면에서 `Esc`를 누르면 먼저 창으로 돌아갑니다.

                # 플레이 중 메뉴
                `F1`(또는 패드의 가이드 버튼)으로 메뉴를 열면 게임이 일시정지됩니다. `↑` `↓`로 선택하고 `Enter`(패드 A)로 결정, `Esc`(패드 B)로 닫습니다.

                | 항목 | 내용 |
                | 게임으로 돌아가기 | 메뉴를 닫습니다 |
                | 스테이트 저장 / 불러오기 | 현재 슬롯에 저장하거나 불러옵니다 |
                | 슬롯 바꾸기 | 저장할 슬롯을 차례로 바꿉니다 |
                | 스크린샷 | 게임 화면을 PNG로 저장합니다 |
                | 전체 화면 / 창 | 표시를 바꿉니다 |
                | 플레이 설정… | 플레이하면서 설정을 바꿀 수 있습니다. 바꾼 내용은 바로 반영됩니다 |
                | 리셋 | 게임을 리셋합니다 |
                | 종료하고 런처로 돌아가기 | 게임을 종료합니다 |

                # 세이브와 스테이트 저장
                ## 세이브(배터리 백업)
                게임 안에서 저장한 데이터는 자동으로 저장됩니다(약 10초마다, 그리고 종료할 때). 다음에 실행하면 자동으로 불러옵니다.

                ## 스테이트 저장
                게임의 그 순간 상태를 통째로 저장합니다. `F2`로 저장, `F4`로 불러오기, `F6` / `F7`로 슬롯(기본 0~9의 10개)을 바꿉니다.

                ## 저장 위치
                | 종류 | 기본 저장 위치 |
                | 세이브 | 설정 폴더의 `saves\기종 이름` |
                | 스테이트 저장 | 설정 폴더의 `states\기종 이름` |
                | 스크린샷 | 설정 폴더의 `screenshots\기종 이름` |

                설정 폴더는 exe와 같은 폴더의 `data`이므로, 폴더째 USB 메모리에 넣어 가지고 다닐 수 있습니다(exe 폴더에 쓸 수 없을 때만 `%APPDATA%\JPEmuRenamer`). 저장 위치는 "플레이 설정"에서 바꿀 수 있습니다.

                # 플레이 설정
                "플레이" 탭의 "플레이 설정" 버튼, 게임의 오른쪽 클릭 메뉴, 플레이 중 메뉴, 앱의 "설정"에서 열 수 있습니다.

                ## 전체·기종·게임
                설정은 "전체 → 기종 → 게임" 순서로 겹칩니다. 화면 위쪽에서 편집할 단계를 고르세요. 아래 단계의 값을 위 단계에서 덮어쓸 수 있습니다. 덮어쓴 항목에는 ●가 붙고 ↺로 덮어쓰기를 해제할 수 있습니다. 예를 들어 "전체는 창 표시, 이 게임만 전체 화면"처럼 나눠 쓸 수 있습니다.

                ## 기본 탭
                | 분류 | 내용 |
                | 컨트롤러·키보드 | 플레이어 1의 할당. 바꿀 항목을 클릭하고 패드 버튼이나 키를 누릅니다(`Esc`로 취소, `Delete`로 삭제) |
                | 저장 위치 | 세이브·스테이트 저장·스크린샷 폴더 |
                | 화면 | 창/전체 화면, 표시 크기(원래 크기·2배·3배·화면에 맞춤), 화면비 |
                | 소리 | 음량, 음소거, 출력 장치 |

                ## 상세 탭
                | 분류 | 내용 |
                | 컨트롤러·키보드 | 플레이어 1~4의 할당, 연사, 연사 속도, 스틱 데드존, 단축키. 키보드는 동시 누르기(예: `Alt+Enter`)도 할당할 수 있습니다 |
                | 저장 위치 | 폴더 나누기(나누지 않음/기종별/게임별), 세이브를 ROM과 같은 폴더에 저장, 슬롯 수, BIOS 폴더 |
                | 화면 | 전체 화면 해상도와 주사율, 정수 배율 확대, 보간(선명하게/부드럽게), 셰이더(주사선/CRT 스타일), 수직 동기화 |
                | 소리 | 샘플링 레이트, 출력 방식(WASAPI 공유/독점), 지연, 음성 싱크 보정 |
                | 코어 전용 | 코어가 가진 설정(예: NES 팔레트, 화면비, 오버클럭). 그 코어로 한 번 실행하면 표시됩니다 |

                각 탭의 "이 탭을 기본값으로"로 지금 고른 단계의 그 탭 설정을 되돌릴 수 있습니다.

                # 자동 미리보기
                "플레이" 탭에서 게임을 선택하고 잠시 멈추면 오른쪽 위에 그 게임의 영상이 자동으로 재생됩니다. 내장 코어를 소리·입력 없이 돌려 타이틀 화면 뒤에 시작되는 데모를 보여 줍니다. 미리보기에는 그 기종의 내장 코어가 다운로드되어 있어야 합니다.

                | 항목 | 기본값 |
                | 재생 시작 | 선택하고 0.3초 멈추면(커서를 연타하는 동안에는 시작하지 않음) |
                | 재생 속도 | 4배속 |
                | 처음 건너뛰기 | 실행 후 10초(제작사 로고 등을 건너뜀) |
                | 처음부터 반복까지 | 60초 |
                | 소리·입력 | 없음(세이브 데이터에도 손대지 않음) |

                이 값들은 앱의 "설정" → "자동 미리보기"에서 바꿀 수 있고 끌 수도 있습니다.

                ## 스냅샷
                - 미리보기 중 오른쪽 아래의 "이 화면 저장"을 누르면 그 순간을 스냅샷으로 저장합니다
                - 게임을 오른쪽 클릭 → "이 기종의 스냅샷 일괄 생성…"으로 기종 안의 모든 ROM을 뒤에서 차례로 실행해 지정한 시점(기본 30초)의 화면을 한꺼번에 저장합니다. 스냅샷이 있는 게임은 건너뛸 수 있습니다
                - 스냅샷은 미리보기가 시작되기 전과, 화면이 한동안 움직이지 않는 게임(데모가 없는 게임)에서 표시됩니다
                - 저장 위치는 설정 폴더의 `snapshots\기종 이름\게임 이름.png`입니다

                > 미리보기나 스냅샷 일괄 생성 도중에 게임을 실행하면 먼저 미리보기를 멈춘 뒤 실행합니다.

                # 내장 코어 일괄 다운로드·업데이트
                앱의 "설정" → "내장 코어 일괄 다운로드·업데이트…"에서 엽니다.

                - 코어 목록에 사용 기종, 크기, 상태(다운로드 안 함/최신/업데이트 있음)가 표시됩니다
                - "추가한 기종의 코어" "다운로드하지 않은 코어" "업데이트가 있는 코어" 등으로 한꺼번에 고르고 "다운로드"를 누릅니다
                - "모두 업데이트"로 업데이트가 있는 코어를 한꺼번에 최신판으로 바꿉니다

                > 코어는 libretro 공식 사이트에서 다운로드합니다. 플레이 중인 코어는 업데이트할 수 없습니다.

                # 문제가 있을 때
                | 증상 | 확인할 것 |
                | 실행되지 않음·"게임을 읽을 수 없습니다" | BIOS가 필요한 기종이라면 BIOS 폴더에 파일이 있는지 확인하세요. 다른 코어로 바꾸면 동작하기도 합니다 |
                | "OpenGL을 사용할 수 없습니다" | N64 등 OpenGL로 그리는 코어입니다. 그래픽 드라이버를 업데이트하거나 다른 코어를 고르세요 |
                | 소리가 끊김·늦음 | "플레이 설정" → "상세" → "소리"에서 지연을 늘리거나 음성 싱크 보정을 켜세요 |
                | 움직임이 끊김 | 수직 동기화를 끄거나 다른 앱을 닫으세요. N64 같은 무거운 코어에는 성능이 높은 PC가 필요합니다 |
                | 패드가 반응하지 않음 | "플레이 설정" 위쪽에 인식된 패드가 표시됩니다. 표시되지 않으면 다시 연결하세요. 첫 번째 패드가 플레이어 1입니다 |
                | 전체 화면 해상도가 돌아오지 않음 | 게임을 종료하거나 `Esc`로 창으로 돌아가면 원래 해상도로 돌아옵니다 |
                | 게임 처음의 버튼 입력이 안 됨 | 실행 직후 몇 초 동안 입력을 받지 않는 게임이 있습니다. 조금 기다렸다가 누르세요 |
                | 자동 미리보기가 나오지 않음 | 그 기종의 내장 코어를 다운로드했는지, "설정"에서 자동 미리보기가 켜져 있는지 확인하세요. 앱이 뒤에 있는 동안에는 멈춥니다 |
                """,
            "fr" => """
                # Prise en main
                JPEmu Renamer gère les ROM que vous avez extraites vous-même et vous permet d'y jouer immédiatement, avec l'émulateur intégré (cœur intégré) ou un émulateur que vous fournissez (exe).

                ## De la configuration au jeu
                - Au départ, il n'y a aucun système. Utilisez « + Ajouter un système » en bas à gauche pour en créer un avec le nom de votre choix (ex. : Famicom, NES)
                - Sélectionnez-le et indiquez son dossier de ROM dans « Paramètres du système »
                - Dans l'onglet « Jouer », choisissez un jeu
                - Appuyez sur « ▶ Lancer ». Si le cœur n'est pas encore installé, l'application propose de le télécharger
                - Appuyez sur `Échap` pour revenir au lanceur

                > Utilisez des ROM extraites de logiciels que vous possédez.

                # Paramètres du système
                Choisissez un système à gauche et ouvrez « Paramètres du système » en haut à droite. Ajoutez des systèmes avec « + Ajouter un système ». Choisir un modèle remplit les extensions, l'icône, la couleur et le cœur intégré.

                | Élément | Description |
                | Nom du système | Nom affiché dans la liste |
                | Icône / couleur | Icône dans la liste des systèmes. Les images personnalisées (PNG/ICO/JPG) sont acceptées |
                | Fichier DAT | Liste de jeux utilisée pour renommer (format OfflineList). Facultatif si vous voulez seulement jouer |
                | Dossiers de ROM | Dossiers contenant les ROM. Séparez-les par `;` |
                | Extensions | Extensions à lire (ex. : `.nes;.zip`) |
                | Méthode de lancement par défaut | Cœur intégré ou émulateur |
                | Cœur intégré | Cœur utilisé pour ce système. Obtenez-le avec « Télécharger » / « Mettre à jour » |
                | Émulateur / arguments | Utilisés pour jouer avec un émulateur externe |

                ## Systèmes nécessitant un BIOS
                Le Famicom Disk System, le Mega-CD, la PC Engine CD-ROM², la Saturn, la Neo Geo et d'autres nécessitent des fichiers BIOS. Leurs noms sont indiqués sous le cœur intégré dans « Paramètres du système ». Placez-les dans « Paramètres de jeu » → « Avancé » → « Dossier BIOS » (par défaut : `system` dans le dossier des paramètres).

                # Lancer un jeu
                ## Comment lancer
                - Sélectionnez un jeu et appuyez sur « ▶ Lancer »
                - Double-cliquez sur un jeu
                - Sélectionnez un jeu et appuyez sur `Entrée`

                ## Changer de méthode de lancement
                Faites un clic droit sur un jeu pour choisir « Lancer avec le cœur intégré » ou « Lancer avec l'émulateur ». La méthode par défaut se règle dans « Paramètres du système ».

                ## Arguments de l'émulateur
                | Code | Remplacé par |
                | `{rom}` | Chemin complet de la ROM |
                | `{romdir}` | Dossier de la ROM |
                | `{romname}` | Nom du fichier ROM sans extension |

                # Commandes
                ## Disposition par défaut du clavier
                Les noms des boutons suivent la disposition Super Famicom (A à droite, B en bas).

                | Commande | Touche |
                | Croix directionnelle | `↑` `↓` `←` `→` |
                | A / B | `X` / `Z` |
                | X / Y | `S` / `A` |
                | L / R | `Q` / `W` |
                | L2 / R2 | `E` / `R` |
                | Select / Start | `Maj droite` / `Entrée` |

                ## Manettes
                Les manettes connectées sont détectées automatiquement et reçoivent une disposition standard : Xbox (XInput), USB génériques (DirectInput), manette Switch Pro, DualSense, etc. Le joueur 1 utilise la première manette connectée, le joueur 2 la deuxième. Le stick gauche fonctionne aussi comme croix directionnelle. Les vibrations fonctionnent dans les jeux qui les gèrent.

                ## Raccourcis
                | Action | Touche | Manette |
                | Menu | `F1` | Bouton Guide |
                | Avance rapide (maintenir) | `Tab` | |
                | Sauvegarder l'état | `F2` | |
                | Charger l'état | `F4` | |
                | Emplacement − / + | `F6` / `F7` | |
                | Capture d'écran | `F12` | |
                | Basculer en plein écran | `F11` ou `Alt+Entrée` | |
                | Pause | `P` | |
                | Réinitialiser | `F10` | |
                | Quitter | `Échap` | |

                > Toutes les touches et tous les boutons se modifient dans « Paramètres de jeu ». En plein écran, `Échap` revient d'abord en fenêtre.

                # Menu en jeu
                `F1` (ou le bouton Guide de la manette) ouvre le menu et met le jeu en pause. Utilisez `↑` `↓` pour choisir, `Entrée` (A) pour valider et `Échap` (B) pour fermer.

                | Élément | Description |
                | Reprendre | Ferme le menu |
                | Sauvegarder / charger l'état | Dans l'emplacement actuel |
                | Changer d'emplacement | Passe d'un emplacement à l'autre |
                | Capture d'écran | Enregistre l'écran du jeu en PNG |
                | Plein écran / fenêtre | Change l'affichage |
                | Paramètres de jeu… | Modifiez les réglages en jouant ; ils s'appliquent tout de suite |
                | Réinitialiser | Réinitialise le jeu |
                | Quitter vers le lanceur | Termine le jeu |

                # Sauvegardes et sauvegardes d'état
                ## Sauvegardes (batterie)
                Les sauvegardes faites dans le jeu sont enregistrées automatiquement (environ toutes les 10 secondes et à la fermeture) et rechargées la fois suivante.

                ## Sauvegardes d'état
                Enregistrent l'instant exact du jeu. `F2` sauvegarde, `F4` charge, `F6` / `F7` changent d'emplacement (10 emplacements, de 0 à 9, par défaut).

                ## Emplacements
                | Type | Emplacement par défaut |
                | Sauvegardes | `saves\<système>` dans le dossier des paramètres |
                | Sauvegardes d'état | `states\<système>` dans le dossier des paramètres |
                | Captures d'écran | `screenshots\<système>` dans le dossier des paramètres |

                Le dossier des paramètres est `data` à côté de l'exe : vous pouvez emporter tout le dossier sur une clé USB (`%APPDATA%\JPEmuRenamer` seulement si le dossier de l'exe n'est pas accessible en écriture). Les emplacements se modifient dans « Paramètres de jeu ».

                # Paramètres de jeu
                Ouvrez-les avec le bouton « Paramètres de jeu » de l'onglet Jouer, le clic droit sur un jeu, le menu en jeu ou les « Paramètres » de l'application.

                ## Tous, système et jeu
                Les réglages s'empilent dans l'ordre « Tous → Système → Jeu ». Choisissez en haut le niveau à modifier. Un niveau supérieur peut remplacer la valeur du niveau inférieur. Les réglages remplacés affichent ●, et ↺ annule le remplacement. Par exemple : fenêtre pour tout, plein écran pour un seul jeu.

                ## Onglet Essentiel
                | Catégorie | Description |
                | Manette et clavier | Commandes du joueur 1. Cliquez sur un élément, puis appuyez sur un bouton ou une touche (`Échap` annule, `Suppr` efface) |
                | Emplacements de sauvegarde | Dossiers des sauvegardes, sauvegardes d'état et captures |
                | Vidéo | Fenêtre/plein écran, taille de la fenêtre (1x/2x/3x/adapter), format d'image |
                | Audio | Volume, muet, périphérique de sortie |

                ## Onglet Avancé
                | Catégorie | Description |
                | Manette et clavier | Joueurs 1 à 4, turbo et vitesse du turbo, zone morte des sticks, raccourcis. Les combinaisons de touches (ex. : `Alt+Entrée`) sont possibles |
                | Emplacements de sauvegarde | Sous-dossiers (aucun/par système/par jeu), sauvegardes à côté de la ROM, nombre d'emplacements, dossier BIOS |
                | Vidéo | Résolution et fréquence en plein écran, mise à l'échelle entière, filtrage, shaders (lignes de balayage/CRT), synchro verticale |
                | Audio | Fréquence d'échantillonnage, mode de sortie (WASAPI partagé/exclusif), latence, correction de synchro audio |
                | Options du cœur | Options propres au cœur (ex. : palette NES, format d'image, overclocking). Elles apparaissent après avoir lancé une fois un jeu avec ce cœur |

                « Réinitialiser cet onglet » rétablit cet onglet pour le niveau sélectionné.

                # Aperçu automatique
                Dans l'onglet « Jouer », sélectionnez un jeu et attendez un instant : des images du jeu défilent en haut à droite. Le cœur intégré tourne sans son ni commande et montre la démo qui démarre après l'écran titre. Le cœur intégré du système doit être installé.

                | Élément | Valeur par défaut |
                | Démarrage | Après 0,3 seconde sur la sélection (pas pendant un défilement rapide) |
                | Vitesse | 4x |
                | Passer le début | Les 10 premières secondes (logos, etc.) |
                | Recommencer après | 60 secondes |
                | Son / commandes | Aucun (les sauvegardes ne sont pas touchées) |

                Modifiez ces valeurs, ou désactivez l'aperçu, dans « Paramètres » → « Aperçu automatique ».

                ## Captures
                - Pendant un aperçu, « Enregistrer cet écran » en bas à droite enregistre l'instant comme capture
                - Clic droit sur un jeu → « Créer les captures de ce système… » lance chaque ROM du système en arrière-plan et enregistre l'écran à un moment donné (30 secondes par défaut). Les jeux qui ont déjà une capture peuvent être ignorés
                - Les captures s'affichent avant le début de l'aperçu et pour les jeux dont l'écran ne bouge pas
                - Elles sont enregistrées sous `snapshots\<système>\<titre>.png` dans le dossier des paramètres

                > Lancer un jeu pendant un aperçu ou des captures groupées arrête d'abord l'aperçu.

                # Télécharger et mettre à jour les cœurs
                Ouvrez « Paramètres » → « Télécharger / mettre à jour les cœurs… ».

                - La liste indique pour chaque cœur ses systèmes, sa taille et son état (non installé / à jour / mise à jour disponible)
                - Sélectionnez les cœurs avec « Cœurs de mes systèmes », « Non installés », « Avec mise à jour », etc., puis appuyez sur « Télécharger »
                - « Tout mettre à jour » met à jour tous les cœurs qui ont une mise à jour

                > Les cœurs sont téléchargés depuis le site officiel de libretro. Un cœur utilisé par un jeu en cours ne peut pas être mis à jour.

                # Dépannage
                | Problème | À vérifier |
                | Démarrage impossible / « n'a pas pu charger le jeu » | Si le système nécessite un BIOS, vérifiez le dossier BIOS. Un autre cœur peut fonctionner |
                | « OpenGL n'est pas disponible » | Le cœur utilise OpenGL (ex. : N64). Mettez à jour le pilote graphique ou choisissez un autre cœur |
                | Le son grésille ou est en retard | Augmentez la latence ou activez la correction de synchro audio dans « Paramètres de jeu » → « Avancé » → « Audio » |
                | Mouvements saccadés | Désactivez la synchro verticale ou fermez d'autres applications. Les cœurs exigeants comme la N64 demandent un PC rapide |
                | La manette ne répond pas | Les manettes détectées sont listées en haut de « Paramètres de jeu ». Reconnectez-la si elle n'y est pas. La première manette est le joueur 1 |
                | La résolution reste modifiée | Quittez le jeu ou appuyez sur `Échap` pour revenir en fenêtre |
                | La première pression est ignorée | Certains jeux ignorent les commandes quelques secondes après le démarrage. Patientez un peu |
                | Pas d'aperçu automatique | Vérifiez que le cœur intégré du système est installé et que l'aperçu automatique est activé dans « Paramètres ». Il se met en pause quand l'application est en arrière-plan |
                """,
            "it" => """
                # Per iniziare
                JPEmu Renamer gestisce le ROM che hai estratto tu stesso e ti permette di giocarle subito, con l'emulatore integrato (core integrato) o con un emulatore tuo (exe).

                ## Dalla configurazione al gioco
                - All'inizio non ci sono sistemi. Usa "+ Aggiungi sistema" in basso a sinistra per crearne uno con il nome che preferisci (es. Famicom, NES)
                - Selezionalo e imposta la sua cartella ROM in "Impostazioni sistema"
                - Nella scheda "Gioca", scegli un gioco
                - Premi "▶ Avvia". Se il core non è ancora installato, ti viene chiesto se scaricarlo
                - Premi `Esc` per tornare al launcher

                > Usa ROM estratte da software che possiedi.

                # Impostazioni sistema
                Scegli un sistema a sinistra e apri "Impostazioni sistema" in alto a destra. Aggiungi sistemi con "+ Aggiungi sistema". Scegliendo un modello vengono compilati estensioni, icona, colore e core integrato.

                | Voce | Descrizione |
                | Nome del sistema | Nome mostrato nell'elenco |
                | Icona / colore | Icona nell'elenco dei sistemi. Sono supportate immagini personalizzate (PNG/ICO/JPG) |
                | File DAT | Elenco dei giochi usato per rinominare (formato OfflineList). Facoltativo se vuoi solo giocare |
                | Cartelle ROM | Cartelle che contengono le ROM. Separale con `;` |
                | Estensioni | Estensioni da leggere (es. `.nes;.zip`) |
                | Metodo di avvio predefinito | Core integrato o emulatore |
                | Core integrato | Core usato per questo sistema. Ottienilo con "Scarica" / "Aggiorna" |
                | Emulatore / argomenti | Usati per giocare con un emulatore esterno |

                ## Sistemi che richiedono un BIOS
                Famicom Disk System, Mega-CD, PC Engine CD-ROM², Saturn, Neo Geo e altri richiedono file BIOS. I nomi dei file sono indicati sotto il core integrato in "Impostazioni sistema". Mettili in "Impostazioni di gioco" → "Avanzate" → "Cartella BIOS" (predefinita: `system` nella cartella delle impostazioni).

                # Avviare un gioco
                ## Come avviare
                - Seleziona un gioco e premi "▶ Avvia"
                - Fai doppio clic su un gioco
                - Seleziona un gioco e premi `Invio`

                ## Cambiare metodo di avvio
                Fai clic destro su un gioco per scegliere "Avvia con il core integrato" o "Avvia con l'emulatore". Il metodo predefinito si imposta in "Impostazioni sistema".

                ## Argomenti dell'emulatore
                | Segnaposto | Sostituito con |
                | `{rom}` | Percorso completo della ROM |
                | `{romdir}` | Cartella della ROM |
                | `{romname}` | Nome del file ROM senza estensione |

                # Comandi
                ## Disposizione predefinita della tastiera
                I nomi dei pulsanti seguono la disposizione del Super Famicom (A a destra, B in basso).

                | Comando | Tasto |
                | Croce direzionale | `↑` `↓` `←` `→` |
                | A / B | `X` / `Z` |
                | X / Y | `S` / `A` |
                | L / R | `Q` / `W` |
                | L2 / R2 | `E` / `R` |
                | Select / Start | `Maiusc destro` / `Invio` |

                ## Controller
                I controller collegati vengono rilevati automaticamente e ricevono una disposizione standard: Xbox (XInput), USB generici (DirectInput), controller Switch Pro, DualSense e altri. Il giocatore 1 usa il primo controller collegato, il giocatore 2 il secondo. Anche la levetta sinistra funziona come croce direzionale. La vibrazione funziona nei giochi che la supportano.

                ## Scorciatoie
                | Azione | Tasto | Controller |
                | Menu | `F1` | Tasto Guide |
                | Avanti veloce (tenere premuto) | `Tab` | |
                | Salva stato | `F2` | |
                | Carica stato | `F4` | |
                | Slot − / + | `F6` / `F7` | |
                | Screenshot | `F12` | |
                | Schermo intero sì/no | `F11` o `Alt+Invio` | |
                | Pausa | `P` | |
                | Reset | `F10` | |
                | Esci | `Esc` | |

                > Tutti i tasti e i pulsanti si cambiano in "Impostazioni di gioco". A schermo intero, `Esc` torna prima alla finestra.

                # Menu di gioco
                `F1` (o il tasto Guide del controller) apre il menu e mette in pausa il gioco. Usa `↑` `↓` per scegliere, `Invio` (A) per confermare ed `Esc` (B) per chiudere.

                | Voce | Descrizione |
                | Riprendi | Chiude il menu |
                | Salva / carica stato | Nello slot attuale |
                | Cambia slot | Passa da uno slot all'altro |
                | Screenshot | Salva la schermata del gioco in PNG |
                | Schermo intero / finestra | Cambia la visualizzazione |
                | Impostazioni di gioco… | Cambia le impostazioni mentre giochi; si applicano subito |
                | Reset | Riavvia il gioco |
                | Esci al launcher | Termina il gioco |

                # Salvataggi e salvataggi di stato
                ## Salvataggi (batteria)
                I salvataggi fatti nel gioco vengono memorizzati automaticamente (circa ogni 10 secondi e all'uscita) e caricati la volta successiva.

                ## Salvataggi di stato
                Salvano l'istante esatto del gioco. `F2` salva, `F4` carica, `F6` / `F7` cambiano slot (10 slot, da 0 a 9, per impostazione predefinita).

                ## Percorsi
                | Tipo | Percorso predefinito |
                | Salvataggi | `saves\<sistema>` nella cartella delle impostazioni |
                | Salvataggi di stato | `states\<sistema>` nella cartella delle impostazioni |
                | Screenshot | `screenshots\<sistema>` nella cartella delle impostazioni |

                La cartella delle impostazioni è `data` accanto all'exe, così puoi portare l'intera cartella su una chiavetta USB (`%APPDATA%\JPEmuRenamer` solo se la cartella dell'exe non è scrivibile). I percorsi si cambiano in "Impostazioni di gioco".

                # Impostazioni di gioco
                Aprile dal pulsante "Impostazioni di gioco" della scheda Gioca, dal clic destro su un gioco, dal menu di gioco o dalle "Impostazioni" dell'app.

                ## Tutti, sistema e gioco
                Le impostazioni si sovrappongono nell'ordine "Tutti → Sistema → Gioco". Scegli in alto il livello da modificare. Un livello superiore può sostituire il valore di quello inferiore. Le voci sostituite mostrano ●, e ↺ annulla la sostituzione. Ad esempio: finestra per tutto, schermo intero per un solo gioco.

                ## Scheda Base
                | Categoria | Descrizione |
                | Controller e tastiera | Comandi del giocatore 1. Fai clic su una voce, poi premi un pulsante o un tasto (`Esc` annulla, `Canc` cancella) |
                | Percorsi di salvataggio | Cartelle di salvataggi, salvataggi di stato e screenshot |
                | Video | Finestra/schermo intero, dimensione della finestra (1x/2x/3x/adatta), proporzioni |
                | Audio | Volume, muto, dispositivo di uscita |

                ## Scheda Avanzate
                | Categoria | Descrizione |
                | Controller e tastiera | Giocatori 1–4, turbo e sua velocità, zona morta delle levette, scorciatoie. Sono supportate combinazioni di tasti (es. `Alt+Invio`) |
                | Percorsi di salvataggio | Sottocartelle (nessuna/per sistema/per gioco), salvataggi accanto alla ROM, numero di slot, cartella BIOS |
                | Video | Risoluzione e frequenza a schermo intero, scala intera, filtro, shader (linee di scansione/CRT), V-Sync |
                | Audio | Frequenza di campionamento, modalità di uscita (WASAPI condiviso/esclusivo), latenza, correzione sincronia audio |
                | Opzioni del core | Opzioni del core (es. palette NES, proporzioni, overclock). Compaiono dopo aver avviato una volta un gioco con quel core |

                "Ripristina questa scheda" riporta la scheda ai valori predefiniti per il livello selezionato.

                # Anteprima automatica
                Nella scheda "Gioca", seleziona un gioco e aspetta un attimo: in alto a destra parte un filmato del gioco. Il core integrato gira senza audio né comandi e mostra la demo che parte dopo la schermata del titolo. Il core integrato del sistema deve essere installato.

                | Voce | Predefinito |
                | Avvio | Dopo 0,3 secondi sulla selezione (non durante lo scorrimento veloce) |
                | Velocità | 4x |
                | Salta l'inizio | I primi 10 secondi (loghi ecc.) |
                | Ricomincia dopo | 60 secondi |
                | Audio / comandi | Nessuno (i salvataggi non vengono toccati) |

                Cambia questi valori, o disattiva l'anteprima, in "Impostazioni" → "Anteprima automatica".

                ## Istantanee
                - Durante un'anteprima, "Salva questa schermata" in basso a destra salva quell'istante come istantanea
                - Clic destro su un gioco → "Crea istantanee per questo sistema…" avvia ogni ROM del sistema in background e salva la schermata a un momento stabilito (30 secondi per impostazione predefinita). I giochi che hanno già un'istantanea possono essere saltati
                - Le istantanee vengono mostrate prima che parta l'anteprima e per i giochi con schermata ferma
                - Vengono salvate come `snapshots\<sistema>\<titolo>.png` nella cartella delle impostazioni

                > Avviare un gioco durante un'anteprima o la creazione di istantanee ferma prima l'anteprima.

                # Scaricare e aggiornare i core
                Apri "Impostazioni" → "Scarica / aggiorna i core…".

                - L'elenco mostra per ogni core i sistemi, la dimensione e lo stato (non installato / aggiornato / aggiornamento disponibile)
                - Seleziona i core con "Core dei miei sistemi", "Non installati", "Con aggiornamenti" e così via, poi premi "Scarica"
                - "Aggiorna tutto" aggiorna tutti i core che hanno un aggiornamento

                > I core vengono scaricati dal sito ufficiale di libretro. Un core usato da un gioco in corso non può essere aggiornato.

                # Risoluzione dei problemi
                | Problema | Cosa controllare |
                | Non si avvia / "non è riuscito a caricare il gioco" | Se il sistema richiede un BIOS, controlla la cartella BIOS. Un altro core potrebbe funzionare |
                | "OpenGL non è disponibile" | Il core usa OpenGL (es. N64). Aggiorna il driver grafico o scegli un altro core |
                | L'audio gracchia o è in ritardo | Aumenta la latenza o attiva la correzione sincronia audio in "Impostazioni di gioco" → "Avanzate" → "Audio" |
                | Movimento a scatti | Disattiva il V-Sync o chiudi altre app. I core impegnativi come N64 richiedono un PC veloce |
                | Il controller non risponde | I controller rilevati sono elencati in alto in "Impostazioni di gioco". Ricollegalo se manca. Il primo controller è il giocatore 1 |
                | La risoluzione resta cambiata | Esci dal gioco o premi `Esc` per tornare alla finestra |
                | La prima pressione viene ignorata | Alcuni giochi ignorano i comandi per qualche secondo dopo l'avvio. Aspetta un attimo |
                | Nessuna anteprima automatica | Controlla che il core integrato del sistema sia installato e che l'anteprima automatica sia attiva in "Impostazioni". Si mette in pausa quando l'app è in background |
                """,
            "es" => """
                # Primeros pasos
                JPEmu Renamer organiza las ROM que tú mismo has extraído y te permite jugarlas al momento, con el emulador integrado (núcleo integrado) o con un emulador propio (exe).

                ## De la configuración al juego
                - Al principio no hay sistemas. Usa "+ Añadir sistema" abajo a la izquierda para crear uno con el nombre que quieras (p. ej., Famicom, NES)
                - Selecciónalo y configura su carpeta de ROM en "Ajustes del sistema"
                - En la pestaña "Jugar", elige un juego
                - Pulsa "▶ Iniciar". Si el núcleo aún no está instalado, se te pregunta si quieres descargarlo
                - Pulsa `Esc` para volver al lanzador

                > Usa ROM extraídas de software que tengas.

                # Ajustes del sistema
                Elige un sistema a la izquierda y abre "Ajustes del sistema" arriba a la derecha. Añade sistemas con "+ Añadir sistema". Al elegir una plantilla se rellenan las extensiones, el icono, el color y el núcleo integrado.

                | Opción | Descripción |
                | Nombre del sistema | Nombre que aparece en la lista |
                | Icono / color | Icono de la lista de sistemas. Se admiten imágenes propias (PNG/ICO/JPG) |
                | Archivo DAT | Lista de juegos usada para renombrar (formato OfflineList). Opcional si solo vas a jugar |
                | Carpetas de ROM | Carpetas que contienen las ROM. Sepáralas con `;` |
                | Extensiones | Extensiones que se leen (p. ej., `.nes;.zip`) |
                | Método de inicio predeterminado | Núcleo integrado o emulador |
                | Núcleo integrado | Núcleo usado para este sistema. Consíguelo con "Descargar" / "Actualizar" |
                | Emulador / argumentos | Se usan al jugar con un emulador externo |

                ## Sistemas que necesitan BIOS
                Famicom Disk System, Mega-CD, PC Engine CD-ROM², Saturn, Neo Geo y otros necesitan archivos BIOS. Los nombres de archivo aparecen bajo el núcleo integrado en "Ajustes del sistema". Colócalos en "Ajustes de juego" → "Avanzado" → "Carpeta BIOS" (por defecto: `system` en la carpeta de ajustes).

                # Iniciar un juego
                ## Cómo iniciar
                - Selecciona un juego y pulsa "▶ Iniciar"
                - Haz doble clic en un juego
                - Selecciona un juego y pulsa `Intro`

                ## Cambiar el método de inicio
                Haz clic derecho en un juego para elegir "Iniciar con el núcleo integrado" o "Iniciar con el emulador". El método predeterminado se ajusta en "Ajustes del sistema".

                ## Argumentos del emulador
                | Marcador | Se sustituye por |
                | `{rom}` | Ruta completa de la ROM |
                | `{romdir}` | Carpeta de la ROM |
                | `{romname}` | Nombre del archivo ROM sin extensión |

                # Controles
                ## Distribución de teclado predeterminada
                Los nombres de los botones siguen la distribución del Super Famicom (A a la derecha, B abajo).

                | Control | Tecla |
                | Cruceta | `↑` `↓` `←` `→` |
                | A / B | `X` / `Z` |
                | X / Y | `S` / `A` |
                | L / R | `Q` / `W` |
                | L2 / R2 | `E` / `R` |
                | Select / Start | `Mayús derecha` / `Intro` |

                ## Mandos
                Los mandos conectados se detectan automáticamente y reciben una distribución estándar: Xbox (XInput), mandos USB genéricos (DirectInput), Switch Pro Controller, DualSense y otros. El jugador 1 usa el primer mando conectado y el jugador 2 el segundo. El stick izquierdo también funciona como cruceta. La vibración funciona en los juegos que la admiten.

                ## Atajos
                | Acción | Tecla | Mando |
                | Menú | `F1` | Botón Guide |
                | Avance rápido (mantener) | `Tab` | |
                | Guardar estado | `F2` | |
                | Cargar estado | `F4` | |
                | Ranura − / + | `F6` / `F7` | |
                | Captura de pantalla | `F12` | |
                | Pantalla completa sí/no | `F11` o `Alt+Intro` | |
                | Pausa | `P` | |
                | Reiniciar | `F10` | |
                | Salir | `Esc` | |

                > Todas las teclas y botones se cambian en "Ajustes de juego". En pantalla completa, `Esc` vuelve primero a la ventana.

                # Menú del juego
                `F1` (o el botón Guide del mando) abre el menú y pausa el juego. Usa `↑` `↓` para elegir, `Intro` (A) para aceptar y `Esc` (B) para cerrar.

                | Opción | Descripción |
                | Volver al juego | Cierra el menú |
                | Guardar / cargar estado | En la ranura actual |
                | Cambiar ranura | Pasa de una ranura a otra |
                | Captura de pantalla | Guarda la pantalla del juego en PNG |
                | Pantalla completa / ventana | Cambia la visualización |
                | Ajustes de juego… | Cambia ajustes mientras juegas; se aplican al momento |
                | Reiniciar | Reinicia el juego |
                | Salir al lanzador | Termina el juego |

                # Partidas guardadas y estados
                ## Partidas guardadas (batería)
                Las partidas que guardas dentro del juego se almacenan automáticamente (cada 10 segundos aprox. y al salir) y se cargan la próxima vez.

                ## Guardados de estado
                Guardan el instante exacto del juego. `F2` guarda, `F4` carga y `F6` / `F7` cambian de ranura (10 ranuras, de 0 a 9, por defecto).

                ## Ubicaciones
                | Tipo | Ubicación predeterminada |
                | Partidas guardadas | `saves\<sistema>` en la carpeta de ajustes |
                | Guardados de estado | `states\<sistema>` en la carpeta de ajustes |
                | Capturas de pantalla | `screenshots\<sistema>` en la carpeta de ajustes |

                La carpeta de ajustes es `data` junto al exe, así que puedes llevar toda la carpeta en una memoria USB (`%APPDATA%\JPEmuRenamer` solo si no se puede escribir en la carpeta del exe). Las ubicaciones se cambian en "Ajustes de juego".

                # Ajustes de juego
                Ábrelos con el botón "Ajustes de juego" de la pestaña Jugar, con clic derecho en un juego, desde el menú del juego o desde los "Ajustes" de la aplicación.

                ## Todos, sistema y juego
                Los ajustes se superponen en el orden "Todos → Sistema → Juego". Elige arriba el nivel que quieres editar. Un nivel superior puede sustituir el valor del inferior. Las opciones sustituidas muestran ●, y ↺ deshace la sustitución. Por ejemplo: ventana para todo y pantalla completa para un solo juego.

                ## Pestaña Básico
                | Categoría | Descripción |
                | Mando y teclado | Controles del jugador 1. Haz clic en una opción y pulsa un botón o una tecla (`Esc` cancela, `Supr` borra) |
                | Ubicaciones de guardado | Carpetas de partidas, estados y capturas |
                | Vídeo | Ventana/pantalla completa, tamaño de ventana (1x/2x/3x/ajustar), relación de aspecto |
                | Audio | Volumen, silencio, dispositivo de salida |

                ## Pestaña Avanzado
                | Categoría | Descripción |
                | Mando y teclado | Jugadores 1–4, turbo y su velocidad, zona muerta de los sticks, atajos. Se admiten combinaciones de teclas (p. ej., `Alt+Intro`) |
                | Ubicaciones de guardado | Subcarpetas (ninguna/por sistema/por juego), guardar junto a la ROM, número de ranuras, carpeta BIOS |
                | Vídeo | Resolución y frecuencia en pantalla completa, escala entera, filtrado, shaders (líneas de barrido/CRT), V-Sync |
                | Audio | Frecuencia de muestreo, modo de salida (WASAPI compartido/exclusivo), latencia, sincronía de audio |
                | Opciones del núcleo | Opciones propias del núcleo (p. ej., paleta de NES, relación de aspecto, overclock). Aparecen tras iniciar una vez un juego con ese núcleo |

                "Restablecer esta pestaña" devuelve la pestaña a los valores predeterminados del nivel seleccionado.

                # Vista previa automática
                En la pestaña "Jugar", selecciona un juego y espera un momento: arriba a la derecha empiezan a reproducirse imágenes del juego. El núcleo integrado se ejecuta sin sonido ni controles y muestra la demo que aparece tras la pantalla de título. El núcleo integrado del sistema debe estar instalado.

                | Opción | Predeterminado |
                | Inicio | Tras 0,3 segundos en la selección (no al desplazarse rápido) |
                | Velocidad | 4x |
                | Saltar el inicio | Los primeros 10 segundos (logotipos, etc.) |
                | Reiniciar tras | 60 segundos |
                | Sonido / controles | Ninguno (las partidas guardadas no se tocan) |

                Cambia estos valores, o desactiva la vista previa, en "Ajustes" → "Vista previa automática".

                ## Capturas
                - Durante una vista previa, "Guardar esta pantalla" abajo a la derecha guarda ese instante como captura
                - Clic derecho en un juego → "Crear capturas de este sistema…" inicia cada ROM del sistema en segundo plano y guarda la pantalla en un momento fijo (30 segundos por defecto). Se pueden omitir los juegos que ya tienen captura
                - Las capturas se muestran antes de que empiece la vista previa y en juegos cuya pantalla no se mueve
                - Se guardan como `snapshots\<sistema>\<título>.png` en la carpeta de ajustes

                > Iniciar un juego durante una vista previa o la creación de capturas detiene antes la vista previa.

                # Descargar y actualizar núcleos
                Abre "Ajustes" → "Descargar / actualizar núcleos…".

                - La lista muestra para cada núcleo sus sistemas, su tamaño y su estado (no instalado / al día / con actualización)
                - Selecciona núcleos con "Núcleos de mis sistemas", "No instalados", "Con actualización", etc., y pulsa "Descargar"
                - "Actualizar todo" actualiza todos los núcleos que tienen actualización

                > Los núcleos se descargan del sitio oficial de libretro. Un núcleo en uso por un juego no se puede actualizar.

                # Solución de problemas
                | Problema | Qué revisar |
                | No arranca / "no se pudo cargar el juego" | Si el sistema necesita BIOS, revisa la carpeta BIOS. Otro núcleo puede funcionar |
                | "OpenGL no está disponible" | El núcleo usa OpenGL (p. ej., N64). Actualiza el controlador gráfico o elige otro núcleo |
                | El sonido chirría o va con retraso | Aumenta la latencia o activa la sincronía de audio en "Ajustes de juego" → "Avanzado" → "Audio" |
                | Movimiento a tirones | Desactiva el V-Sync o cierra otras aplicaciones. Los núcleos exigentes como N64 necesitan un PC rápido |
                | El mando no responde | Los mandos detectados aparecen arriba en "Ajustes de juego". Reconéctalo si no está. El primer mando es el jugador 1 |
                | La resolución se queda cambiada | Sal del juego o pulsa `Esc` para volver a la ventana |
                | La primera pulsación se ignora | Algunos juegos ignoran los controles unos segundos tras arrancar. Espera un momento |
                | No hay vista previa automática | Comprueba que el núcleo integrado del sistema está instalado y que la vista previa automática está activada en "Ajustes". Se pausa cuando la aplicación está en segundo plano |
                """,
            "pt" => """
                # Primeiros passos
                O JPEmu Renamer organiza as ROMs que você mesmo extraiu e permite jogá-las na hora, com o emulador integrado (núcleo integrado) ou com um emulador seu (exe).

                ## Da configuração ao jogo
                - No início não há sistemas. Use "+ Adicionar sistema" no canto inferior esquerdo para criar um com o nome que quiser (ex.: Famicom, NES)
                - Selecione-o e defina a pasta de ROMs em "Configurações do sistema"
                - Na aba "Jogar", escolha um jogo
                - Clique em "▶ Iniciar". Se o núcleo ainda não estiver instalado, você será perguntado se quer baixá-lo
                - Pressione `Esc` para voltar ao iniciador

                > Use ROMs extraídas de software que você possui.

                # Configurações do sistema
                Escolha um sistema à esquerda e abra "Configurações do sistema" no canto superior direito. Adicione sistemas com "+ Adicionar sistema". Escolher um modelo preenche extensões, ícone, cor e núcleo integrado.

                | Item | Descrição |
                | Nome do sistema | Nome exibido na lista |
                | Ícone / cor | Ícone na lista de sistemas. Imagens próprias (PNG/ICO/JPG) são aceitas |
                | Arquivo DAT | Lista de jogos usada para renomear (formato OfflineList). Opcional se você só vai jogar |
                | Pastas de ROMs | Pastas que contêm as ROMs. Separe com `;` |
                | Extensões | Extensões lidas (ex.: `.nes;.zip`) |
                | Método de início padrão | Núcleo integrado ou emulador |
                | Núcleo integrado | Núcleo usado neste sistema. Obtenha com "Baixar" / "Atualizar" |
                | Emulador / argumentos | Usados ao jogar com um emulador externo |

                ## Sistemas que precisam de BIOS
                Famicom Disk System, Mega-CD, PC Engine CD-ROM², Saturn, Neo Geo e outros precisam de arquivos BIOS. Os nomes dos arquivos aparecem abaixo do núcleo integrado em "Configurações do sistema". Coloque-os em "Configurações de jogo" → "Avançado" → "Pasta BIOS" (padrão: `system` na pasta de configurações).

                # Iniciar um jogo
                ## Como iniciar
                - Selecione um jogo e clique em "▶ Iniciar"
                - Clique duas vezes em um jogo
                - Selecione um jogo e pressione `Enter`

                ## Trocar o método de início
                Clique com o botão direito em um jogo para escolher "Iniciar com o núcleo integrado" ou "Iniciar com o emulador". O método padrão é definido em "Configurações do sistema".

                ## Argumentos do emulador
                | Marcador | Substituído por |
                | `{rom}` | Caminho completo da ROM |
                | `{romdir}` | Pasta da ROM |
                | `{romname}` | Nome do arquivo ROM sem extensão |

                # Controles
                ## Layout de teclado padrão
                Os nomes dos botões seguem o layout do Super Famicom (A à direita, B embaixo).

                | Comando | Tecla |
                | Direcional | `↑` `↓` `←` `→` |
                | A / B | `X` / `Z` |
                | X / Y | `S` / `A` |
                | L / R | `Q` / `W` |
                | L2 / R2 | `E` / `R` |
                | Select / Start | `Shift direito` / `Enter` |

                ## Controles
                Controles conectados são detectados automaticamente e recebem um layout padrão: Xbox (XInput), controles USB genéricos (DirectInput), Switch Pro Controller, DualSense e outros. O jogador 1 usa o primeiro controle conectado e o jogador 2, o segundo. O analógico esquerdo também funciona como direcional. A vibração funciona nos jogos que a suportam.

                ## Atalhos
                | Ação | Tecla | Controle |
                | Menu | `F1` | Botão Guide |
                | Avanço rápido (segurar) | `Tab` | |
                | Salvar estado | `F2` | |
                | Carregar estado | `F4` | |
                | Espaço − / + | `F6` / `F7` | |
                | Captura de tela | `F12` | |
                | Tela cheia sim/não | `F11` ou `Alt+Enter` | |
                | Pausa | `P` | |
                | Reiniciar | `F10` | |
                | Sair | `Esc` | |

                > Todas as teclas e botões podem ser alterados em "Configurações de jogo". Em tela cheia, `Esc` volta primeiro para a janela.

                # Menu do jogo
                `F1` (ou o botão Guide do controle) abre o menu e pausa o jogo. Use `↑` `↓` para escolher, `Enter` (A) para confirmar e `Esc` (B) para fechar.

                | Item | Descrição |
                | Voltar ao jogo | Fecha o menu |
                | Salvar / carregar estado | No espaço atual |
                | Trocar espaço | Alterna entre os espaços |
                | Captura de tela | Salva a tela do jogo em PNG |
                | Tela cheia / janela | Alterna a exibição |
                | Configurações de jogo… | Altera configurações durante o jogo; aplicadas na hora |
                | Reiniciar | Reinicia o jogo |
                | Sair para o iniciador | Encerra o jogo |

                # Jogos salvos e estados
                ## Jogos salvos (bateria)
                O que você salva dentro do jogo é gravado automaticamente (a cada 10 segundos aprox. e ao sair) e carregado da próxima vez.

                ## Estados salvos
                Salvam o momento exato do jogo. `F2` salva, `F4` carrega e `F6` / `F7` trocam de espaço (10 espaços, de 0 a 9, por padrão).

                ## Locais
                | Tipo | Local padrão |
                | Jogos salvos | `saves\<sistema>` na pasta de configurações |
                | Estados salvos | `states\<sistema>` na pasta de configurações |
                | Capturas de tela | `screenshots\<sistema>` na pasta de configurações |

                A pasta de configurações é `data` ao lado do exe, então você pode levar a pasta inteira num pendrive USB (`%APPDATA%\JPEmuRenamer` só se a pasta do exe não permitir gravação). Os locais podem ser alterados em "Configurações de jogo".

                # Configurações de jogo
                Abra pelo botão "Configurações de jogo" da aba Jogar, clicando com o botão direito em um jogo, pelo menu do jogo ou pelas "Configurações" do aplicativo.

                ## Todos, sistema e jogo
                As configurações se sobrepõem na ordem "Todos → Sistema → Jogo". Escolha no topo o nível que quer editar. Um nível superior pode substituir o valor do inferior. Itens substituídos mostram ●, e ↺ desfaz a substituição. Por exemplo: janela para tudo e tela cheia para um único jogo.

                ## Aba Básico
                | Categoria | Descrição |
                | Controle e teclado | Comandos do jogador 1. Clique em um item e pressione um botão ou tecla (`Esc` cancela, `Delete` apaga) |
                | Locais de salvamento | Pastas de jogos salvos, estados e capturas |
                | Vídeo | Janela/tela cheia, tamanho da janela (1x/2x/3x/ajustar), proporção |
                | Áudio | Volume, mudo, dispositivo de saída |

                ## Aba Avançado
                | Categoria | Descrição |
                | Controle e teclado | Jogadores 1–4, turbo e sua velocidade, zona morta dos analógicos, atalhos. Combinações de teclas (ex.: `Alt+Enter`) são aceitas |
                | Locais de salvamento | Subpastas (nenhuma/por sistema/por jogo), salvar ao lado da ROM, número de espaços, pasta BIOS |
                | Vídeo | Resolução e taxa em tela cheia, escala inteira, filtragem, shaders (scanlines/CRT), V-Sync |
                | Áudio | Taxa de amostragem, modo de saída (WASAPI compartilhado/exclusivo), latência, sincronia de áudio |
                | Opções do núcleo | Opções próprias do núcleo (ex.: paleta do NES, proporção, overclock). Aparecem depois de iniciar um jogo com esse núcleo uma vez |

                "Restaurar esta aba" volta a aba aos valores padrão do nível selecionado.

                # Prévia automática
                Na aba "Jogar", selecione um jogo e espere um pouco: imagens do jogo começam a passar no canto superior direito. O núcleo integrado roda sem som nem controles e mostra a demonstração que aparece após a tela de título. O núcleo integrado do sistema precisa estar instalado.

                | Item | Padrão |
                | Início | Após 0,3 segundo na seleção (não ao rolar rápido) |
                | Velocidade | 4x |
                | Pular o início | Os primeiros 10 segundos (logotipos etc.) |
                | Recomeçar após | 60 segundos |
                | Som / controles | Nenhum (os jogos salvos não são alterados) |

                Altere esses valores, ou desative a prévia, em "Configurações" → "Prévia automática".

                ## Capturas
                - Durante uma prévia, "Salvar esta tela" no canto inferior direito salva aquele instante como captura
                - Clique direito em um jogo → "Criar capturas deste sistema…" inicia cada ROM do sistema em segundo plano e salva a tela em um momento fixo (30 segundos por padrão). Jogos que já têm captura podem ser pulados
                - As capturas aparecem antes de a prévia começar e em jogos cuja tela não se move
                - São salvas como `snapshots\<sistema>\<título>.png` na pasta de configurações

                > Iniciar um jogo durante uma prévia ou a criação de capturas interrompe antes a prévia.

                # Baixar e atualizar núcleos
                Abra "Configurações" → "Baixar / atualizar núcleos…".

                - A lista mostra, para cada núcleo, os sistemas, o tamanho e o status (não instalado / atualizado / com atualização)
                - Selecione núcleos com "Núcleos dos meus sistemas", "Não instalados", "Com atualização" etc. e clique em "Baixar"
                - "Atualizar tudo" atualiza todos os núcleos que têm atualização

                > Os núcleos são baixados do site oficial do libretro. Um núcleo em uso por um jogo não pode ser atualizado.

                # Solução de problemas
                | Problema | O que verificar |
                | Não inicia / "não foi possível carregar o jogo" | Se o sistema precisa de BIOS, verifique a pasta BIOS. Outro núcleo pode funcionar |
                | "OpenGL não está disponível" | O núcleo usa OpenGL (ex.: N64). Atualize o driver de vídeo ou escolha outro núcleo |
                | O som chia ou atrasa | Aumente a latência ou ative a sincronia de áudio em "Configurações de jogo" → "Avançado" → "Áudio" |
                | Movimento travado | Desative o V-Sync ou feche outros aplicativos. Núcleos pesados como N64 precisam de um PC rápido |
                | O controle não responde | Os controles detectados aparecem no topo de "Configurações de jogo". Reconecte se não estiver lá. O primeiro controle é o jogador 1 |
                | A resolução continua alterada | Saia do jogo ou pressione `Esc` para voltar à janela |
                | O primeiro toque é ignorado | Alguns jogos ignoram comandos por alguns segundos após iniciar. Espere um pouco |
                | Sem prévia automática | Verifique se o núcleo integrado do sistema está instalado e se a prévia automática está ativada em "Configurações". Ela pausa quando o aplicativo está em segundo plano |
                """,
            "ru" => """
                # Начало работы
                JPEmu Renamer упорядочивает ROM, которые вы сняли сами, и позволяет сразу в них играть — во встроенном эмуляторе (встроенное ядро) или в своём эмуляторе (exe).

                ## От настройки до игры
                - Сначала систем нет. Нажмите «+ Добавить систему» внизу слева и создайте систему с любым названием (например, Famicom, NES)
                - Выберите её и укажите папку с ROM в «Настройках системы»
                - На вкладке «Играть» выберите игру
                - Нажмите «▶ Запустить». Если ядро ещё не установлено, будет предложено его скачать
                - Нажмите `Esc`, чтобы вернуться в лаунчер

                > Используйте ROM, снятые с принадлежащих вам картриджей и дисков.

                # Настройки системы
                Выберите систему слева и откройте «Настройки системы» справа вверху. Системы добавляются кнопкой «+ Добавить систему». При выборе шаблона расширения, значок, цвет и встроенное ядро заполняются автоматически.

                | Параметр | Описание |
                | Название системы | Название в списке |
                | Значок / цвет | Значок в списке систем. Можно использовать свои изображения (PNG/ICO/JPG) |
                | Файл DAT | Список игр для переименования (формат OfflineList). Не нужен, если вы только играете |
                | Папки с ROM | Папки, где лежат ROM. Разделяйте через `;` |
                | Расширения | Читаемые расширения (например, `.nes;.zip`) |
                | Способ запуска по умолчанию | Встроенное ядро или эмулятор |
                | Встроенное ядро | Ядро для этой системы. Получите его кнопкой «Скачать» / «Обновить» |
                | Эмулятор / аргументы | Используются при игре во внешнем эмуляторе |

                ## Системы, которым нужен BIOS
                Famicom Disk System, Mega-CD, PC Engine CD-ROM², Saturn, Neo Geo и некоторым другим нужны файлы BIOS. Имена файлов показаны под встроенным ядром в «Настройках системы». Положите их в «Настройки игры» → «Подробные» → «Папка BIOS» (по умолчанию `system` в папке настроек).

                # Запуск игры
                ## Как запустить
                - Выберите игру и нажмите «▶ Запустить»
                - Дважды щёлкните по игре
                - Выберите игру и нажмите `Enter`

                ## Смена способа запуска
                Щёлкните по игре правой кнопкой и выберите «Запустить во встроенном ядре» или «Запустить в эмуляторе». Способ по умолчанию задаётся в «Настройках системы».

                ## Аргументы эмулятора
                | Подстановка | Заменяется на |
                | `{rom}` | Полный путь к ROM |
                | `{romdir}` | Папка ROM |
                | `{romname}` | Имя файла ROM без расширения |

                # Управление
                ## Раскладка клавиатуры по умолчанию
                Названия кнопок соответствуют раскладке Super Famicom (A справа, B снизу).

                | Действие | Клавиша |
                | Крестовина | `↑` `↓` `←` `→` |
                | A / B | `X` / `Z` |
                | X / Y | `S` / `A` |
                | L / R | `Q` / `W` |
                | L2 / R2 | `E` / `R` |
                | Select / Start | `Правый Shift` / `Enter` |

                ## Геймпады
                Подключённые геймпады определяются автоматически и получают стандартную раскладку: Xbox (XInput), обычные USB-геймпады (DirectInput), Switch Pro Controller, DualSense и другие. Игрок 1 — первый подключённый геймпад, игрок 2 — второй. Левый стик тоже работает как крестовина. Вибрация работает в играх, которые её поддерживают.

                ## Горячие клавиши
                | Действие | Клавиша | Геймпад |
                | Меню | `F1` | Кнопка Guide |
                | Ускорение (удерживать) | `Tab` | |
                | Сохранить состояние | `F2` | |
                | Загрузить состояние | `F4` | |
                | Слот − / + | `F6` / `F7` | |
                | Снимок экрана | `F12` | |
                | Полный экран вкл./выкл. | `F11` или `Alt+Enter` | |
                | Пауза | `P` | |
                | Сброс | `F10` | |
                | Выход | `Esc` | |

                > Все клавиши и кнопки меняются в «Настройках игры». В полноэкранном режиме `Esc` сначала возвращает в окно.

                # Игровое меню
                `F1` (или кнопка Guide на геймпаде) открывает меню и ставит игру на паузу. `↑` `↓` — выбор, `Enter` (A) — подтвердить, `Esc` (B) — закрыть.

                | Пункт | Описание |
                | Вернуться к игре | Закрывает меню |
                | Сохранить / загрузить состояние | В текущий слот |
                | Сменить слот | Переключает слоты |
                | Снимок экрана | Сохраняет экран игры в PNG |
                | Во весь экран / в окне | Переключает режим |
                | Настройки игры… | Изменение настроек во время игры; применяются сразу |
                | Сброс | Перезапускает игру |
                | Выйти в лаунчер | Завершает игру |

                # Сохранения и сохранения состояния
                ## Сохранения (батарейка)
                Сохранения, сделанные в самой игре, записываются автоматически (примерно каждые 10 секунд и при выходе) и загружаются в следующий раз.

                ## Сохранения состояния
                Сохраняют точный момент игры. `F2` — сохранить, `F4` — загрузить, `F6` / `F7` — сменить слот (по умолчанию 10 слотов, от 0 до 9).

                ## Расположение
                | Тип | По умолчанию |
                | Сохранения | `saves\<система>` в папке настроек |
                | Сохранения состояния | `states\<система>` в папке настроек |
                | Снимки экрана | `screenshots\<система>` в папке настроек |

                Папка настроек — `data` рядом с exe, поэтому всю папку можно носить на USB-флешке (`%APPDATA%\JPEmuRenamer` — только если в папку exe нельзя записывать). Расположение меняется в «Настройках игры».

                # Настройки игры
                Открываются кнопкой «Настройки игры» на вкладке «Играть», правым щелчком по игре, из игрового меню или из «Настроек» приложения.

                ## Все, система и игра
                Настройки накладываются в порядке «Все → Система → Игра». Вверху выберите уровень, который хотите изменить. Верхний уровень может заменить значение нижнего. Заменённые параметры отмечены ●, а ↺ отменяет замену. Например: окно для всего и полный экран для одной игры.

                ## Вкладка «Основные»
                | Раздел | Описание |
                | Геймпад и клавиатура | Управление игрока 1. Щёлкните по пункту и нажмите кнопку или клавишу (`Esc` — отмена, `Delete` — очистить) |
                | Места сохранения | Папки сохранений, состояний и снимков |
                | Видео | Окно/полный экран, размер окна (1x/2x/3x/по размеру), соотношение сторон |
                | Звук | Громкость, без звука, устройство вывода |

                ## Вкладка «Подробные»
                | Раздел | Описание |
                | Геймпад и клавиатура | Игроки 1–4, турбо и его скорость, мёртвая зона стиков, горячие клавиши. Поддерживаются сочетания (например, `Alt+Enter`) |
                | Места сохранения | Подпапки (нет/по системам/по играм), сохранения рядом с ROM, число слотов, папка BIOS |
                | Видео | Разрешение и частота в полноэкранном режиме, целочисленное масштабирование, сглаживание, шейдеры (строки развёртки/CRT), V-Sync |
                | Звук | Частота дискретизации, режим вывода (WASAPI общий/монопольный), задержка, синхронизация звука |
                | Параметры ядра | Собственные параметры ядра (например, палитра NES, соотношение сторон, разгон). Появляются после первого запуска игры с этим ядром |

                «Сбросить эту вкладку» возвращает вкладку к значениям по умолчанию для выбранного уровня.

                # Автопросмотр
                На вкладке «Играть» выберите игру и немного подождите — справа вверху начнёт проигрываться видео игры. Встроенное ядро работает без звука и управления и показывает демо, которое идёт после титульного экрана. Встроенное ядро системы должно быть установлено.

                | Параметр | По умолчанию |
                | Запуск | Через 0,3 секунды после выбора (не при быстрой прокрутке) |
                | Скорость | 4x |
                | Пропуск начала | Первые 10 секунд (логотипы и т. п.) |
                | Начинать заново через | 60 секунд |
                | Звук / управление | Нет (сохранения не затрагиваются) |

                Изменить эти значения или выключить автопросмотр можно в «Настройках» → «Автопросмотр».

                ## Снимки
                - Во время автопросмотра кнопка «Сохранить этот экран» справа внизу сохраняет этот момент как снимок
                - Правый щелчок по игре → «Создать снимки для этой системы…» по очереди запускает в фоне все ROM системы и сохраняет экран в заданный момент (по умолчанию на 30-й секунде). Игры, у которых снимок уже есть, можно пропустить
                - Снимки показываются до начала автопросмотра и для игр, у которых экран не меняется
                - Они сохраняются как `snapshots\<система>\<название>.png` в папке настроек

                > Запуск игры во время автопросмотра или создания снимков сначала останавливает автопросмотр.

                # Загрузка и обновление ядер
                Откройте «Настройки» → «Скачать / обновить ядра…».

                - В списке для каждого ядра показаны системы, размер и состояние (не установлено / актуально / есть обновление)
                - Выберите ядра кнопками «Ядра моих систем», «Не установлены», «С обновлениями» и т. д. и нажмите «Скачать»
                - «Обновить все» обновляет все ядра, для которых есть обновление

                > Ядра скачиваются с официального сайта libretro. Ядро, занятое запущенной игрой, обновить нельзя.

                # Решение проблем
                | Проблема | Что проверить |
                | Не запускается / «не удалось загрузить игру» | Если системе нужен BIOS, проверьте папку BIOS. Может помочь другое ядро |
                | «OpenGL недоступен» | Ядро использует OpenGL (например, N64). Обновите драйвер видеокарты или выберите другое ядро |
                | Звук трещит или запаздывает | Увеличьте задержку или включите синхронизацию звука в «Настройки игры» → «Подробные» → «Звук» |
                | Рывки изображения | Выключите V-Sync или закройте другие программы. Тяжёлым ядрам вроде N64 нужен быстрый ПК |
                | Геймпад не реагирует | Найденные геймпады перечислены вверху «Настроек игры». Если его нет, переподключите. Первый геймпад — игрок 1 |
                | Разрешение экрана не вернулось | Выйдите из игры или нажмите `Esc`, чтобы вернуться в окно |
                | Первое нажатие не срабатывает | Некоторые игры несколько секунд после запуска не принимают ввод. Подождите немного |
                | Автопросмотр не появляется | Проверьте, что встроенное ядро системы установлено и автопросмотр включён в «Настройках». Он приостанавливается, когда приложение в фоне |
                """,
            "zh-Hant" => """
                # 開始使用
                JPEmu Renamer 會整理你自己傾印的 ROM，並讓你立刻遊玩——使用內建的模擬器（內建核心），或你自己的模擬器（exe）。

                ## 從設定到遊玩
                - 一開始沒有任何主機。按左下的「+ 新增主機」，用喜歡的名稱建立一台（例如：紅白機、Famicom、NES）
                - 選擇它，並在「主機設定」中指定 ROM 資料夾
                - 在「遊玩」分頁選擇一款遊戲
                - 按「▶ 啟動」。若尚未安裝核心，會詢問是否下載
                - 按 `Esc` 回到啟動器

                > 請使用從你自己擁有的軟體傾印出來的 ROM。

                # 主機設定
                在左側選擇主機，再開啟右上的「主機設定」。按「+ 新增主機」可增加主機。選擇範本會自動填入副檔名、圖示、顏色與內建核心。

                | 項目 | 說明 |
                | 主機名稱 | 清單中顯示的名稱 |
                | 圖示／顏色 | 主機清單中的圖示。也可使用自訂圖片（PNG/ICO/JPG） |
                | DAT 檔 | 重新命名用的遊戲清單（OfflineList 格式）。只遊玩的話可以不設定 |
                | ROM 資料夾 | 存放 ROM 的資料夾。多個時以 `;` 分隔 |
                | 副檔名 | 要讀取的副檔名（例如 `.nes;.zip`） |
                | 預設啟動方式 | 內建核心或模擬器 |
                | 內建核心 | 這台主機使用的核心。以「下載」／「更新」取得 |
                | 模擬器／參數 | 以外部模擬器遊玩時使用 |

                ## 需要 BIOS 的主機
                磁碟機（Famicom Disk System）、Mega-CD、PC Engine CD-ROM²、Saturn、Neo Geo 等需要 BIOS 檔案。檔名會顯示在「主機設定」的內建核心下方。請放入「遊玩設定」→「進階」→「BIOS 資料夾」（預設為設定資料夾中的 `system`）。

                # 啟動遊戲
                ## 啟動方式
                - 選擇遊戲後按「▶ 啟動」
                - 在遊戲上按兩下
                - 選擇遊戲後按 `Enter`

                ## 切換啟動方式
                在遊戲上按右鍵，選擇「以內建核心啟動」或「以模擬器（exe）啟動」。預設方式在「主機設定」中設定。

                ## 模擬器的參數
                | 預留位置 | 會替換成 |
                | `{rom}` | ROM 的完整路徑 |
                | `{romdir}` | ROM 所在的資料夾 |
                | `{romname}` | 不含副檔名的 ROM 檔名 |

                # 操作方式
                ## 鍵盤預設配置
                按鈕名稱依照超級任天堂的配置（A 在右、B 在下）。

                | 操作 | 按鍵 |
                | 十字鍵 | `↑` `↓` `←` `→` |
                | A / B | `X` / `Z` |
                | X / Y | `S` / `A` |
                | L / R | `Q` / `W` |
                | L2 / R2 | `E` / `R` |
                | Select / Start | `右 Shift` / `Enter` |

                ## 控制器
                連接的控制器會自動辨識並套用標準配置：Xbox（XInput）、一般 USB 控制器（DirectInput）、Switch Pro 控制器、DualSense 等。玩家 1 使用第一個連接的控制器，玩家 2 使用第二個。左搖桿也能當十字鍵使用。支援震動的遊戲會震動。

                ## 快捷鍵
                | 動作 | 按鍵 | 控制器 |
                | 選單 | `F1` | Guide 鍵 |
                | 快轉（按住） | `Tab` | |
                | 即時存檔 | `F2` | |
                | 讀取即時存檔 | `F4` | |
                | 欄位 − / + | `F6` / `F7` | |
                | 截圖 | `F12` | |
                | 全螢幕開／關 | `F11` 或 `Alt+Enter` | |
                | 暫停 | `P` | |
                | 重設 | `F10` | |
                | 結束 | `Esc` | |

                > 所有按鍵都可在「遊玩設定」中變更。全螢幕時按 `Esc` 會先回到視窗。

                # 遊戲選單
                按 `F1`（或控制器的 Guide 鍵）會開啟選單並暫停遊戲。用 `↑` `↓` 選擇、`Enter`（A）確定、`Esc`（B）關閉。

                | 項目 | 說明 |
                | 回到遊戲 | 關閉選單 |
                | 即時存檔／讀取 | 使用目前的欄位 |
                | 切換欄位 | 切換即時存檔欄位 |
                | 截圖 | 將遊戲畫面存成 PNG |
                | 全螢幕／視窗 | 切換顯示方式 |
                | 遊玩設定… | 遊玩中變更設定，立即生效 |
                | 重設 | 重新開始遊戲 |
                | 回到啟動器 | 結束遊戲 |

                # 存檔與即時存檔
                ## 存檔（電池記憶）
                在遊戲中存的檔案會自動儲存（約每 10 秒及結束時），下次會自動讀取。

                ## 即時存檔
                儲存遊戲當下的狀態。`F2` 存檔、`F4` 讀取、`F6` / `F7` 切換欄位（預設 10 個欄位，0～9）。

                ## 儲存位置
                | 種類 | 預設位置 |
                | 存檔 | 設定資料夾中的 `saves\<主機>` |
                | 即時存檔 | 設定資料夾中的 `states\<主機>` |
                | 截圖 | 設定資料夾中的 `screenshots\<主機>` |

                設定資料夾是 exe 旁的 `data`，可以把整個資料夾放進 USB 隨身碟帶著走（只有在 exe 的資料夾無法寫入時才使用 `%APPDATA%\JPEmuRenamer`）。儲存位置可在「遊玩設定」中變更。

                # 遊玩設定
                可從「遊玩」分頁的「遊玩設定」按鈕、在遊戲上按右鍵、遊戲選單，或應用程式的「設定」開啟。

                ## 全部、主機與遊戲
                設定依「全部 → 主機 → 遊戲」的順序疊加。請在上方選擇要編輯的層級。上層可以覆寫下層的值。被覆寫的項目會顯示 ●，按 ↺ 可取消覆寫。例如：全部用視窗、只有某款遊戲用全螢幕。

                ## 「基本」分頁
                | 分類 | 說明 |
                | 控制器與鍵盤 | 玩家 1 的操作。點選項目後按下按鈕或按鍵（`Esc` 取消、`Delete` 清除） |
                | 儲存位置 | 存檔、即時存檔與截圖的資料夾 |
                | 畫面 | 視窗／全螢幕、視窗大小（1x/2x/3x/符合螢幕）、長寬比 |
                | 聲音 | 音量、靜音、輸出裝置 |

                ## 「進階」分頁
                | 分類 | 說明 |
                | 控制器與鍵盤 | 玩家 1～4、連發與速度、搖桿死區、快捷鍵。支援組合鍵（例如 `Alt+Enter`） |
                | 儲存位置 | 子資料夾（不分／依主機／依遊戲）、存檔放在 ROM 旁邊、欄位數、BIOS 資料夾 |
                | 畫面 | 全螢幕解析度與更新率、整數倍縮放、平滑處理、著色器（掃描線／映像管風格）、垂直同步 |
                | 聲音 | 取樣率、輸出模式（WASAPI 共用／獨佔）、延遲、聲音同步修正 |
                | 核心選項 | 核心本身的選項（例如 NES 調色盤、長寬比、超頻）。用該核心啟動過一次遊戲後才會出現 |

                「將此分頁恢復預設」會把該分頁在所選層級恢復成預設值。

                # 自動預覽
                在「遊玩」分頁選擇遊戲並稍等一下，右上角就會開始播放遊戲畫面。內建核心會在無聲音、無輸入的狀態下執行，顯示標題畫面後的示範影片。需要先安裝該主機的內建核心。

                | 項目 | 預設 |
                | 開始 | 選擇後 0.3 秒（快速捲動時不會開始） |
                | 速度 | 4 倍 |
                | 跳過開頭 | 前 10 秒（廠商標誌等） |
                | 重新播放間隔 | 60 秒 |
                | 聲音／輸入 | 無（不會影響存檔） |

                這些數值或關閉預覽，可在「設定」→「自動預覽」中變更。

                ## 快照
                - 預覽中按右下的「儲存此畫面」，可將當下畫面存成快照
                - 在遊戲上按右鍵 →「為這台主機建立快照…」，會在背景依序啟動該主機的所有 ROM，並在固定時間點（預設 30 秒）儲存畫面。已有快照的遊戲可以略過
                - 快照會在預覽開始前，以及畫面不會變動的遊戲上顯示
                - 快照儲存在設定資料夾中的 `snapshots\<主機>\<標題>.png`

                > 在預覽或建立快照時啟動遊戲，會先停止預覽。

                # 下載與更新核心
                開啟「設定」→「批次下載／更新內建核心」。

                - 清單會顯示每個核心對應的主機、大小與狀態（未安裝／最新／有更新）
                - 用「我的主機使用的核心」、「未安裝」、「有更新」等選擇核心後，按「下載」
                - 「全部更新」會更新所有有更新的核心

                > 核心會從 libretro 官方網站下載。遊戲正在使用的核心無法更新。

                # 疑難排解
                | 問題 | 檢查事項 |
                | 無法啟動／「無法載入遊戲」 | 若主機需要 BIOS，請檢查 BIOS 資料夾。換用其他核心也可能解決 |
                | 「無法使用 OpenGL」 | 該核心使用 OpenGL（例如 N64）。請更新顯示卡驅動程式，或選擇其他核心 |
                | 聲音爆音或延遲 | 在「遊玩設定」→「進階」→「聲音」提高延遲，或開啟聲音同步修正 |
                | 畫面卡頓 | 關閉垂直同步或其他應用程式。N64 等負擔較重的核心需要效能較好的電腦 |
                | 控制器沒有反應 | 辨識到的控制器會列在「遊玩設定」上方。若沒有，請重新連接。第一個控制器是玩家 1 |
                | 解析度沒有恢復 | 結束遊戲，或按 `Esc` 回到視窗 |
                | 第一次按鍵沒有反應 | 有些遊戲在啟動後數秒內不接受輸入。請稍等一下 |
                | 沒有自動預覽 | 確認已安裝該主機的內建核心，且「設定」中已開啟自動預覽。應用程式在背景時會暫停 |
                """,
            "de" => """
                # Erste Schritte
                JPEmu Renamer verwaltet die ROMs, die du selbst ausgelesen hast, und lässt dich sie sofort spielen – mit dem eingebauten Emulator (integrierter Core) oder mit deinem eigenen Emulator (exe).

                ## Von der Einrichtung zum Spiel
                - Anfangs gibt es keine Systeme. Lege mit „+ System hinzufügen“ unten links ein System mit beliebigem Namen an (z. B. Famicom, NES)
                - Wähle es aus und stelle in den „Systemeinstellungen“ seinen ROM-Ordner ein
                - Wähle auf dem Reiter „Spielen“ ein Spiel
                - Drücke „▶ Starten“. Ist der Core noch nicht installiert, wirst du gefragt, ob er heruntergeladen werden soll
                - Mit `Esc` kehrst du zum Launcher zurück

                > Verwende ROMs, die du aus deiner eigenen Software ausgelesen hast.

                # Systemeinstellungen
                Wähle links ein System und öffne oben rechts die „Systemeinstellungen“. Mit „+ System hinzufügen“ legst du weitere an. Eine Vorlage füllt Dateiendungen, Symbol, Farbe und integrierten Core aus.

                | Eintrag | Beschreibung |
                | Systemname | Name in der Liste |
                | Symbol / Farbe | Symbol in der Systemliste. Eigene Bilder (PNG/ICO/JPG) sind möglich |
                | DAT-Datei | Spieleliste zum Umbenennen (OfflineList-Format). Zum reinen Spielen nicht nötig |
                | ROM-Ordner | Ordner mit den ROMs. Mehrere mit `;` trennen |
                | Dateiendungen | Zu lesende Endungen (z. B. `.nes;.zip`) |
                | Standard-Startart | Integrierter Core oder Emulator |
                | Integrierter Core | Core für dieses System. Mit „Herunterladen“ / „Aktualisieren“ holen |
                | Emulator / Argumente | Für das Spielen mit einem externen Emulator |

                ## Systeme, die ein BIOS brauchen
                Famicom Disk System, Mega-CD, PC Engine CD-ROM², Saturn, Neo Geo und andere brauchen BIOS-Dateien. Die Dateinamen stehen unter dem integrierten Core in den „Systemeinstellungen“. Lege sie in „Spieleinstellungen“ → „Erweitert“ → „BIOS-Ordner“ ab (Standard: `system` im Einstellungsordner).

                # Spiele starten
                ## So startest du
                - Spiel wählen und „▶ Starten“ drücken
                - Auf ein Spiel doppelklicken
                - Spiel wählen und `Enter` drücken

                ## Startart wechseln
                Klicke mit der rechten Maustaste auf ein Spiel und wähle „Mit integriertem Core starten“ oder „Mit Emulator (exe) starten“. Die Standard-Startart legst du in den „Systemeinstellungen“ fest.

                ## Argumente für den Emulator
                | Platzhalter | Wird ersetzt durch |
                | `{rom}` | Vollständiger ROM-Pfad |
                | `{romdir}` | Ordner des ROMs |
                | `{romname}` | ROM-Dateiname ohne Endung |

                # Steuerung
                ## Standardbelegung der Tastatur
                Die Tastennamen folgen der Super-Famicom-Anordnung (A rechts, B unten).

                | Bedienung | Taste |
                | Steuerkreuz | `↑` `↓` `←` `→` |
                | A / B | `X` / `Z` |
                | X / Y | `S` / `A` |
                | L / R | `Q` / `W` |
                | L2 / R2 | `E` / `R` |
                | Select / Start | `Rechte Umschalttaste` / `Enter` |

                ## Controller
                Angeschlossene Controller werden automatisch erkannt und erhalten eine Standardbelegung: Xbox (XInput), allgemeine USB-Pads (DirectInput), Switch Pro Controller, DualSense und weitere. Spieler 1 nutzt den zuerst angeschlossenen Controller, Spieler 2 den zweiten. Der linke Stick funktioniert auch als Steuerkreuz. Vibration funktioniert in Spielen, die sie unterstützen.

                ## Tastenkürzel
                | Aktion | Taste | Controller |
                | Menü | `F1` | Guide-Taste |
                | Vorspulen (halten) | `Tab` | |
                | Speicherstand sichern | `F2` | |
                | Speicherstand laden | `F4` | |
                | Platz − / + | `F6` / `F7` | |
                | Screenshot | `F12` | |
                | Vollbild ein/aus | `F11` oder `Alt+Enter` | |
                | Pause | `P` | |
                | Zurücksetzen | `F10` | |
                | Beenden | `Esc` | |

                > Alle Tasten lassen sich in den „Spieleinstellungen“ ändern. Im Vollbild kehrt `Esc` zuerst zum Fenster zurück.

                # Spielmenü
                `F1` (oder die Guide-Taste) öffnet das Menü und pausiert das Spiel. Mit `↑` `↓` wählen, mit `Enter` (A) bestätigen, mit `Esc` (B) schließen.

                | Eintrag | Beschreibung |
                | Weiterspielen | Schließt das Menü |
                | Speicherstand sichern / laden | Im aktuellen Platz |
                | Platz wechseln | Wechselt den Speicherplatz |
                | Screenshot | Speichert das Spielbild als PNG |
                | Vollbild / Fenster | Wechselt die Anzeige |
                | Spieleinstellungen… | Einstellungen während des Spiels ändern; wirken sofort |
                | Zurücksetzen | Startet das Spiel neu |
                | Zum Launcher zurück | Beendet das Spiel |

                # Spielstände und Speicherstände
                ## Spielstände (Batterie)
                Was du im Spiel speicherst, wird automatisch gesichert (etwa alle 10 Sekunden und beim Beenden) und beim nächsten Mal geladen.

                ## Speicherstände
                Sichern genau den aktuellen Moment. `F2` sichert, `F4` lädt, `F6` / `F7` wechseln den Platz (standardmäßig 10 Plätze, 0–9).

                ## Speicherorte
                | Art | Standardort |
                | Spielstände | `saves\<System>` im Einstellungsordner |
                | Speicherstände | `states\<System>` im Einstellungsordner |
                | Screenshots | `screenshots\<System>` im Einstellungsordner |

                Der Einstellungsordner ist `data` neben der exe, sodass Sie den ganzen Ordner auf einem USB-Stick mitnehmen können (`%APPDATA%\JPEmuRenamer` nur, wenn der Ordner der exe nicht beschreibbar ist). Die Orte lassen sich in den „Spieleinstellungen“ ändern.

                # Spieleinstellungen
                Öffne sie über den Knopf „Spieleinstellungen“ auf dem Reiter Spielen, per Rechtsklick auf ein Spiel, über das Spielmenü oder über die „Einstellungen“ der App.

                ## Alle, System und Spiel
                Einstellungen werden in der Reihenfolge „Alle → System → Spiel“ übereinandergelegt. Wähle oben die Ebene, die du ändern willst. Eine höhere Ebene kann den Wert der niedrigeren ersetzen. Ersetzte Einträge zeigen ●, und ↺ hebt das auf. Beispiel: Fenster für alles, Vollbild nur für ein Spiel.

                ## Reiter „Grundlagen“
                | Bereich | Beschreibung |
                | Controller & Tastatur | Steuerung von Spieler 1. Eintrag anklicken, dann eine Taste drücken (`Esc` bricht ab, `Entf` löscht) |
                | Speicherorte | Ordner für Spielstände, Speicherstände und Screenshots |
                | Video | Fenster/Vollbild, Fenstergröße (1x/2x/3x/anpassen), Seitenverhältnis |
                | Audio | Lautstärke, stumm, Ausgabegerät |

                ## Reiter „Erweitert“
                | Bereich | Beschreibung |
                | Controller & Tastatur | Spieler 1–4, Turbo und Tempo, Stick-Totzone, Tastenkürzel. Tastenkombinationen (z. B. `Alt+Enter`) sind möglich |
                | Speicherorte | Unterordner (keine/pro System/pro Spiel), Spielstände neben dem ROM, Anzahl der Plätze, BIOS-Ordner |
                | Video | Vollbild-Auflösung und Bildrate, ganzzahlige Skalierung, Filterung, Shader (Scanlines/CRT), V-Sync |
                | Audio | Abtastrate, Ausgabemodus (WASAPI geteilt/exklusiv), Latenz, Audio-Synchronkorrektur |
                | Core-Optionen | Eigene Optionen des Cores (z. B. NES-Palette, Seitenverhältnis, Übertaktung). Erscheinen, nachdem einmal ein Spiel mit diesem Core gestartet wurde |

                „Diesen Reiter zurücksetzen“ stellt den Reiter für die gewählte Ebene auf die Standardwerte zurück.

                # Automatische Vorschau
                Wähle auf dem Reiter „Spielen“ ein Spiel und warte kurz – oben rechts beginnen Spielszenen zu laufen. Der integrierte Core läuft ohne Ton und Eingabe und zeigt die Demo nach dem Titelbild. Dafür muss der integrierte Core des Systems installiert sein.

                | Eintrag | Standard |
                | Start | 0,3 Sekunden nach der Auswahl (nicht beim schnellen Blättern) |
                | Tempo | 4x |
                | Anfang überspringen | Die ersten 10 Sekunden (Logos usw.) |
                | Neu starten nach | 60 Sekunden |
                | Ton / Eingabe | Keine (Spielstände werden nicht verändert) |

                Diese Werte änderst du – oder schaltest die Vorschau aus – unter „Einstellungen“ → „Automatische Vorschau“.

                ## Schnappschüsse
                - Während einer Vorschau speichert „Bild speichern“ unten rechts diesen Moment als Schnappschuss
                - Rechtsklick auf ein Spiel → „Schnappschüsse für dieses System erstellen…“ startet jedes ROM des Systems im Hintergrund und speichert das Bild zu einem festen Zeitpunkt (standardmäßig 30 Sekunden). Spiele mit vorhandenem Schnappschuss lassen sich überspringen
                - Schnappschüsse werden gezeigt, bevor die Vorschau startet, und bei Spielen mit stehendem Bild
                - Sie werden als `snapshots\<System>\<Titel>.png` im Einstellungsordner gespeichert

                > Wenn du während einer Vorschau oder beim Erstellen von Schnappschüssen ein Spiel startest, wird die Vorschau zuerst angehalten.

                # Cores herunterladen und aktualisieren
                Öffne „Einstellungen“ → „Integrierte Cores laden / aktualisieren“.

                - Die Liste zeigt für jeden Core die Systeme, die Größe und den Status (nicht installiert / aktuell / Update verfügbar)
                - Wähle Cores über „Cores meiner Systeme“, „Nicht installiert“, „Mit Update“ usw. und drücke „Herunterladen“
                - „Alle aktualisieren“ aktualisiert alle Cores mit Update

                > Cores werden von der offiziellen libretro-Seite geladen. Ein Core, den ein laufendes Spiel nutzt, kann nicht aktualisiert werden.

                # Fehlerbehebung
                | Problem | Was prüfen |
                | Startet nicht / „konnte das Spiel nicht laden“ | Wenn das System ein BIOS braucht, den BIOS-Ordner prüfen. Ein anderer Core kann helfen |
                | „OpenGL ist nicht verfügbar“ | Der Core nutzt OpenGL (z. B. N64). Grafiktreiber aktualisieren oder anderen Core wählen |
                | Ton knackt oder hinkt hinterher | In „Spieleinstellungen“ → „Erweitert“ → „Audio“ die Latenz erhöhen oder die Audio-Synchronkorrektur einschalten |
                | Ruckeln | V-Sync ausschalten oder andere Apps schließen. Anspruchsvolle Cores wie N64 brauchen einen schnellen PC |
                | Controller reagiert nicht | Erkannte Controller stehen oben in den „Spieleinstellungen“. Fehlt er, neu anschließen. Der erste Controller ist Spieler 1 |
                | Auflösung bleibt verändert | Spiel beenden oder `Esc` drücken, um zum Fenster zurückzukehren |
                | Erster Tastendruck wird ignoriert | Manche Spiele nehmen nach dem Start einige Sekunden lang keine Eingaben an. Kurz warten |
                | Keine automatische Vorschau | Prüfen, ob der integrierte Core des Systems installiert und die Vorschau in den „Einstellungen“ eingeschaltet ist. Sie pausiert, solange die App im Hintergrund ist |
                """,
            "pl" => """
                # Pierwsze kroki
                JPEmu Renamer porządkuje ROM-y, które samodzielnie zgrałeś, i pozwala od razu w nie grać – we wbudowanym emulatorze (wbudowany rdzeń) albo we własnym emulatorze (exe).

                ## Od konfiguracji do gry
                - Na początku nie ma żadnych systemów. Przyciskiem „+ Dodaj system” w lewym dolnym rogu utwórz system o dowolnej nazwie (np. Famicom, NES, Pegasus)
                - Zaznacz go i ustaw jego folder ROM w „Ustawieniach systemu”
                - Na karcie „Graj” wybierz grę
                - Naciśnij „▶ Uruchom”. Jeśli rdzeń nie jest jeszcze zainstalowany, pojawi się pytanie o pobranie
                - Klawisz `Esc` wraca do launchera

                > Używaj ROM-ów zgranych z oprogramowania, które posiadasz.

                # Ustawienia systemu
                Wybierz system po lewej i otwórz „Ustawienia systemu” w prawym górnym rogu. Kolejne systemy dodasz przyciskiem „+ Dodaj system”. Wybranie szablonu uzupełnia rozszerzenia, ikonę, kolor i wbudowany rdzeń.

                | Pozycja | Opis |
                | Nazwa systemu | Nazwa na liście |
                | Ikona / kolor | Ikona na liście systemów. Można użyć własnych obrazów (PNG/ICO/JPG) |
                | Plik DAT | Lista gier do zmiany nazw (format OfflineList). Niepotrzebna, jeśli tylko grasz |
                | Foldery ROM | Foldery z ROM-ami. Kilka oddziel `;` |
                | Rozszerzenia | Odczytywane rozszerzenia (np. `.nes;.zip`) |
                | Domyślny sposób uruchamiania | Wbudowany rdzeń lub emulator |
                | Wbudowany rdzeń | Rdzeń dla tego systemu. Pobierz go przyciskiem „Pobierz” / „Aktualizuj” |
                | Emulator / argumenty | Używane przy grze w zewnętrznym emulatorze |

                ## Systemy wymagające BIOS-u
                Famicom Disk System, Mega-CD, PC Engine CD-ROM², Saturn, Neo Geo i inne wymagają plików BIOS. Nazwy plików są podane pod wbudowanym rdzeniem w „Ustawieniach systemu”. Umieść je w „Ustawienia gry” → „Zaawansowane” → „Folder BIOS” (domyślnie `system` w folderze ustawień).

                # Uruchamianie gier
                ## Jak uruchomić
                - Wybierz grę i naciśnij „▶ Uruchom”
                - Kliknij grę dwukrotnie
                - Wybierz grę i naciśnij `Enter`

                ## Zmiana sposobu uruchamiania
                Kliknij grę prawym przyciskiem i wybierz „Uruchom we wbudowanym rdzeniu” albo „Uruchom w emulatorze (exe)”. Domyślny sposób ustawisz w „Ustawieniach systemu”.

                ## Argumenty emulatora
                | Symbol | Zastępowany przez |
                | `{rom}` | Pełna ścieżka ROM-u |
                | `{romdir}` | Folder ROM-u |
                | `{romname}` | Nazwa pliku ROM bez rozszerzenia |

                # Sterowanie
                ## Domyślny układ klawiatury
                Nazwy przycisków odpowiadają układowi Super Famicom (A po prawej, B na dole).

                | Sterowanie | Klawisz |
                | Krzyżak | `↑` `↓` `←` `→` |
                | A / B | `X` / `Z` |
                | X / Y | `S` / `A` |
                | L / R | `Q` / `W` |
                | L2 / R2 | `E` / `R` |
                | Select / Start | `Prawy Shift` / `Enter` |

                ## Kontrolery
                Podłączone kontrolery są wykrywane automatycznie i dostają standardowy układ: Xbox (XInput), zwykłe pady USB (DirectInput), Switch Pro Controller, DualSense i inne. Gracz 1 używa pierwszego podłączonego kontrolera, gracz 2 drugiego. Lewa gałka działa też jak krzyżak. Wibracje działają w grach, które je obsługują.

                ## Skróty
                | Czynność | Klawisz | Kontroler |
                | Menu | `F1` | Przycisk Guide |
                | Przewijanie (przytrzymaj) | `Tab` | |
                | Zapisz stan | `F2` | |
                | Wczytaj stan | `F4` | |
                | Slot − / + | `F6` / `F7` | |
                | Zrzut ekranu | `F12` | |
                | Pełny ekran wł./wył. | `F11` lub `Alt+Enter` | |
                | Pauza | `P` | |
                | Reset | `F10` | |
                | Wyjście | `Esc` | |

                > Wszystkie klawisze i przyciski zmienisz w „Ustawieniach gry”. W trybie pełnoekranowym `Esc` najpierw wraca do okna.

                # Menu w grze
                `F1` (lub przycisk Guide) otwiera menu i wstrzymuje grę. `↑` `↓` – wybór, `Enter` (A) – zatwierdzenie, `Esc` (B) – zamknięcie.

                | Pozycja | Opis |
                | Wróć do gry | Zamyka menu |
                | Zapisz / wczytaj stan | W bieżącym slocie |
                | Zmień slot | Przełącza sloty |
                | Zrzut ekranu | Zapisuje obraz gry jako PNG |
                | Pełny ekran / okno | Przełącza tryb wyświetlania |
                | Ustawienia gry… | Zmiana ustawień podczas gry; działa od razu |
                | Reset | Uruchamia grę od nowa |
                | Wyjdź do launchera | Kończy grę |

                # Zapisy gry i zapisy stanu
                ## Zapisy gry (bateria)
                To, co zapiszesz w samej grze, jest zapisywane automatycznie (mniej więcej co 10 sekund i przy wyjściu) i wczytywane następnym razem.

                ## Zapisy stanu
                Zapisują dokładny moment gry. `F2` zapisuje, `F4` wczytuje, `F6` / `F7` zmieniają slot (domyślnie 10 slotów, 0–9).

                ## Lokalizacje
                | Rodzaj | Domyślna lokalizacja |
                | Zapisy gry | `saves\<system>` w folderze ustawień |
                | Zapisy stanu | `states\<system>` w folderze ustawień |
                | Zrzuty ekranu | `screenshots\<system>` w folderze ustawień |

                Folder ustawień to `data` obok pliku exe, więc cały folder można nosić na pendrivie USB (`%APPDATA%\JPEmuRenamer` tylko wtedy, gdy do folderu exe nie da się zapisywać). Lokalizacje zmienisz w „Ustawieniach gry”.

                # Ustawienia gry
                Otworzysz je przyciskiem „Ustawienia gry” na karcie Graj, prawym kliknięciem na grze, z menu w grze lub z „Ustawień” aplikacji.

                ## Wszystkie, system i gra
                Ustawienia nakładają się w kolejności „Wszystkie → System → Gra”. U góry wybierz poziom do edycji. Wyższy poziom może zastąpić wartość niższego. Zastąpione pozycje mają ●, a ↺ cofa zastąpienie. Przykład: okno dla wszystkiego, pełny ekran tylko dla jednej gry.

                ## Karta „Podstawowe”
                | Kategoria | Opis |
                | Kontroler i klawiatura | Sterowanie gracza 1. Kliknij pozycję i naciśnij przycisk lub klawisz (`Esc` anuluje, `Delete` czyści) |
                | Miejsca zapisu | Foldery zapisów gry, zapisów stanu i zrzutów ekranu |
                | Obraz | Okno/pełny ekran, rozmiar okna (1x/2x/3x/dopasuj), proporcje |
                | Dźwięk | Głośność, wyciszenie, urządzenie wyjściowe |

                ## Karta „Zaawansowane”
                | Kategoria | Opis |
                | Kontroler i klawiatura | Gracze 1–4, turbo i jego szybkość, martwa strefa gałek, skróty. Obsługiwane są kombinacje klawiszy (np. `Alt+Enter`) |
                | Miejsca zapisu | Podfoldery (brak/dla systemu/dla gry), zapisy obok ROM-u, liczba slotów, folder BIOS |
                | Obraz | Rozdzielczość i odświeżanie pełnego ekranu, skalowanie całkowite, filtrowanie, shadery (linie skanowania/CRT), V-Sync |
                | Dźwięk | Częstotliwość próbkowania, tryb wyjścia (WASAPI współdzielony/wyłączny), opóźnienie, korekta synchronizacji |
                | Opcje rdzenia | Własne opcje rdzenia (np. paleta NES, proporcje, podkręcanie). Pojawiają się po jednorazowym uruchomieniu gry w tym rdzeniu |

                „Przywróć tę kartę” przywraca domyślne wartości karty na wybranym poziomie.

                # Automatyczny podgląd
                Na karcie „Graj” wybierz grę i chwilę poczekaj – w prawym górnym rogu zacznie się odtwarzać nagranie z gry. Wbudowany rdzeń działa bez dźwięku i sterowania i pokazuje demo po ekranie tytułowym. Wbudowany rdzeń systemu musi być zainstalowany.

                | Pozycja | Domyślnie |
                | Start | 0,3 s po wybraniu (nie podczas szybkiego przewijania) |
                | Prędkość | 4x |
                | Pominięcie początku | Pierwsze 10 sekund (logo itp.) |
                | Zacznij od nowa po | 60 sekundach |
                | Dźwięk / sterowanie | Brak (zapisy gry nie są zmieniane) |

                Te wartości zmienisz – albo wyłączysz podgląd – w „Ustawienia” → „Automatyczny podgląd”.

                ## Zrzuty
                - Podczas podglądu przycisk „Zapisz ten ekran” w prawym dolnym rogu zapisuje ten moment jako zrzut
                - Prawy klik na grze → „Utwórz zrzuty dla tego systemu…” uruchamia w tle każdy ROM systemu i zapisuje ekran w ustalonym momencie (domyślnie po 30 sekundach). Gry, które mają już zrzut, można pominąć
                - Zrzuty są pokazywane przed startem podglądu i w grach, w których obraz się nie zmienia
                - Są zapisywane jako `snapshots\<system>\<tytuł>.png` w folderze ustawień

                > Uruchomienie gry podczas podglądu lub tworzenia zrzutów najpierw zatrzymuje podgląd.

                # Pobieranie i aktualizacja rdzeni
                Otwórz „Ustawienia” → „Pobierz / aktualizuj wbudowane rdzenie”.

                - Lista pokazuje dla każdego rdzenia systemy, rozmiar i stan (niezainstalowany / aktualny / dostępna aktualizacja)
                - Zaznacz rdzenie przyciskami „Rdzenie moich systemów”, „Niezainstalowane”, „Z aktualizacją” itp. i naciśnij „Pobierz”
                - „Zaktualizuj wszystkie” aktualizuje wszystkie rdzenie z aktualizacją

                > Rdzenie są pobierane z oficjalnej strony libretro. Rdzenia używanego przez uruchomioną grę nie można zaktualizować.

                # Rozwiązywanie problemów
                | Problem | Co sprawdzić |
                | Nie uruchamia się / „nie mógł wczytać gry” | Jeśli system wymaga BIOS-u, sprawdź folder BIOS. Może pomóc inny rdzeń |
                | „OpenGL jest niedostępny” | Rdzeń używa OpenGL (np. N64). Zaktualizuj sterownik karty graficznej lub wybierz inny rdzeń |
                | Dźwięk trzeszczy lub się opóźnia | W „Ustawienia gry” → „Zaawansowane” → „Dźwięk” zwiększ opóźnienie lub włącz korektę synchronizacji |
                | Obraz się przycina | Wyłącz V-Sync lub zamknij inne programy. Wymagające rdzenie, jak N64, potrzebują szybkiego komputera |
                | Kontroler nie reaguje | Wykryte kontrolery są wymienione u góry „Ustawień gry”. Jeśli go brak, podłącz ponownie. Pierwszy kontroler to gracz 1 |
                | Rozdzielczość się nie przywróciła | Wyjdź z gry lub naciśnij `Esc`, aby wrócić do okna |
                | Pierwsze naciśnięcie jest ignorowane | Niektóre gry przez kilka sekund po starcie nie przyjmują sterowania. Poczekaj chwilę |
                | Brak automatycznego podglądu | Sprawdź, czy wbudowany rdzeń systemu jest zainstalowany i czy podgląd jest włączony w „Ustawieniach”. Wstrzymuje się, gdy aplikacja jest w tle |
                """,
            "tr" => """
                # Başlarken
                JPEmu Renamer, kendi aldığınız ROM'ları düzenler ve onları hemen oynamanızı sağlar – yerleşik emülatörle (yerleşik çekirdek) ya da kendi emülatörünüzle (exe).

                ## Kurulumdan oyuna
                - Başta hiç sistem yoktur. Sol alttaki "+ Sistem ekle" ile istediğiniz adda bir sistem oluşturun (ör. Famicom, NES)
                - Onu seçin ve "Sistem ayarları"ndan ROM klasörünü ayarlayın
                - "Oyna" sekmesinde bir oyun seçin
                - "▶ Başlat"a basın. Çekirdek henüz yüklü değilse indirilip indirilmeyeceği sorulur
                - Başlatıcıya dönmek için `Esc`'ye basın

                > Sahip olduğunuz yazılımlardan aldığınız ROM'ları kullanın.

                # Sistem ayarları
                Soldan bir sistem seçin ve sağ üstteki "Sistem ayarları"nı açın. "+ Sistem ekle" ile yeni sistem ekleyebilirsiniz. Bir şablon seçmek uzantıları, simgeyi, rengi ve yerleşik çekirdeği doldurur.

                | Öğe | Açıklama |
                | Sistem adı | Listede görünen ad |
                | Simge / renk | Sistem listesindeki simge. Kendi resimleriniz (PNG/ICO/JPG) de kullanılabilir |
                | DAT dosyası | Yeniden adlandırma için oyun listesi (OfflineList biçimi). Yalnızca oynayacaksanız gerekmez |
                | ROM klasörleri | ROM'ların bulunduğu klasörler. Birden çoksa `;` ile ayırın |
                | Uzantılar | Okunacak uzantılar (ör. `.nes;.zip`) |
                | Varsayılan başlatma yöntemi | Yerleşik çekirdek veya emülatör |
                | Yerleşik çekirdek | Bu sistemin çekirdeği. "İndir" / "Güncelle" ile edinin |
                | Emülatör / argümanlar | Harici bir emülatörle oynarken kullanılır |

                ## BIOS gerektiren sistemler
                Famicom Disk System, Mega-CD, PC Engine CD-ROM², Saturn, Neo Geo ve diğerleri BIOS dosyaları gerektirir. Dosya adları "Sistem ayarları"nda yerleşik çekirdeğin altında gösterilir. Bunları "Oyun ayarları" → "Gelişmiş" → "BIOS klasörü"ne koyun (varsayılan: ayarlar klasöründeki `system`).

                # Oyun başlatma
                ## Nasıl başlatılır
                - Bir oyun seçip "▶ Başlat"a basın
                - Bir oyuna çift tıklayın
                - Bir oyun seçip `Enter`'a basın

                ## Başlatma yöntemini değiştirme
                Bir oyuna sağ tıklayıp "Yerleşik çekirdekle başlat" veya "Emülatörle (exe) başlat"ı seçin. Varsayılan yöntem "Sistem ayarları"ndan belirlenir.

                ## Emülatör argümanları
                | Yer tutucu | Şununla değiştirilir |
                | `{rom}` | ROM'un tam yolu |
                | `{romdir}` | ROM'un klasörü |
                | `{romname}` | Uzantısız ROM dosya adı |

                # Kontroller
                ## Varsayılan klavye düzeni
                Düğme adları Super Famicom düzenine göredir (A sağda, B altta).

                | Kontrol | Tuş |
                | Yön tuşları | `↑` `↓` `←` `→` |
                | A / B | `X` / `Z` |
                | X / Y | `S` / `A` |
                | L / R | `Q` / `W` |
                | L2 / R2 | `E` / `R` |
                | Select / Start | `Sağ Shift` / `Enter` |

                ## Kumandalar
                Bağlı kumandalar otomatik algılanır ve standart düzen atanır: Xbox (XInput), genel USB kumandalar (DirectInput), Switch Pro Controller, DualSense ve diğerleri. 1. oyuncu ilk bağlanan kumandayı, 2. oyuncu ikincisini kullanır. Sol çubuk da yön tuşu gibi çalışır. Titreşim, destekleyen oyunlarda çalışır.

                ## Kısayollar
                | İşlem | Tuş | Kumanda |
                | Menü | `F1` | Guide düğmesi |
                | Hızlı ileri (basılı tut) | `Tab` | |
                | Durumu kaydet | `F2` | |
                | Durumu yükle | `F4` | |
                | Yuva − / + | `F6` / `F7` | |
                | Ekran görüntüsü | `F12` | |
                | Tam ekran aç/kapat | `F11` veya `Alt+Enter` | |
                | Duraklat | `P` | |
                | Sıfırla | `F10` | |
                | Çık | `Esc` | |

                > Tüm tuşlar "Oyun ayarları"ndan değiştirilebilir. Tam ekrandayken `Esc` önce pencereye döner.

                # Oyun içi menü
                `F1` (veya kumandanın Guide düğmesi) menüyü açar ve oyunu duraklatır. `↑` `↓` ile seçin, `Enter` (A) ile onaylayın, `Esc` (B) ile kapatın.

                | Öğe | Açıklama |
                | Oyuna dön | Menüyü kapatır |
                | Durumu kaydet / yükle | Geçerli yuvada |
                | Yuvayı değiştir | Yuvalar arasında geçiş yapar |
                | Ekran görüntüsü | Oyun ekranını PNG olarak kaydeder |
                | Tam ekran / pencere | Görünümü değiştirir |
                | Oyun ayarları… | Oynarken ayarları değiştirir; hemen uygulanır |
                | Sıfırla | Oyunu yeniden başlatır |
                | Başlatıcıya dön | Oyunu kapatır |

                # Oyun kayıtları ve durum kayıtları
                ## Oyun kayıtları (pil)
                Oyun içinde yaptığınız kayıtlar otomatik saklanır (yaklaşık 10 saniyede bir ve çıkışta) ve bir dahaki sefere yüklenir.

                ## Durum kayıtları
                Oyunun tam o anını kaydeder. `F2` kaydeder, `F4` yükler, `F6` / `F7` yuvayı değiştirir (varsayılan olarak 10 yuva, 0–9).

                ## Konumlar
                | Tür | Varsayılan konum |
                | Oyun kayıtları | Ayarlar klasöründe `saves\<sistem>` |
                | Durum kayıtları | Ayarlar klasöründe `states\<sistem>` |
                | Ekran görüntüleri | Ayarlar klasöründe `screenshots\<sistem>` |

                Ayarlar klasörü exe'nin yanındaki `data`'dır; klasörün tamamını USB bellekte taşıyabilirsiniz (`%APPDATA%\JPEmuRenamer` yalnızca exe'nin klasörüne yazılamıyorsa kullanılır). Konumlar "Oyun ayarları"ndan değiştirilebilir.

                # Oyun ayarları
                Oyna sekmesindeki "Oyun ayarları" düğmesinden, bir oyuna sağ tıklayarak, oyun içi menüden veya uygulamanın "Ayarlar"ından açabilirsiniz.

                ## Tümü, sistem ve oyun
                Ayarlar "Tümü → Sistem → Oyun" sırasıyla üst üste biner. Üstten düzenlemek istediğiniz düzeyi seçin. Üst düzey alttakinin değerini geçersiz kılabilir. Geçersiz kılınan öğelerde ● görünür, ↺ bunu geri alır. Örnek: her şey için pencere, yalnızca bir oyun için tam ekran.

                ## "Temel" sekmesi
                | Bölüm | Açıklama |
                | Kumanda ve klavye | 1. oyuncunun kontrolleri. Bir öğeye tıklayıp bir düğmeye veya tuşa basın (`Esc` iptal, `Delete` temizler) |
                | Kayıt konumları | Oyun kayıtları, durum kayıtları ve ekran görüntüleri klasörleri |
                | Görüntü | Pencere/tam ekran, pencere boyutu (1x/2x/3x/sığdır), en-boy oranı |
                | Ses | Ses düzeyi, sessiz, çıkış aygıtı |

                ## "Gelişmiş" sekmesi
                | Bölüm | Açıklama |
                | Kumanda ve klavye | 1–4. oyuncular, turbo ve hızı, çubuk ölü bölgesi, kısayollar. Tuş kombinasyonları (ör. `Alt+Enter`) desteklenir |
                | Kayıt konumları | Alt klasörler (yok/sisteme göre/oyuna göre), kayıtları ROM'un yanına koyma, yuva sayısı, BIOS klasörü |
                | Görüntü | Tam ekran çözünürlüğü ve yenileme hızı, tam sayı ölçekleme, filtreleme, gölgelendirici (tarama çizgileri/CRT), V-Sync |
                | Ses | Örnekleme hızı, çıkış modu (WASAPI paylaşımlı/özel), gecikme, ses senkron düzeltmesi |
                | Çekirdek seçenekleri | Çekirdeğin kendi seçenekleri (ör. NES paleti, en-boy oranı, hız aşırtma). O çekirdekle bir kez oyun başlattıktan sonra görünür |

                "Bu sekmeyi sıfırla", sekmeyi seçili düzey için varsayılan değerlere döndürür.

                # Otomatik önizleme
                "Oyna" sekmesinde bir oyun seçip biraz bekleyin; sağ üstte oyun görüntüsü oynamaya başlar. Yerleşik çekirdek ses ve girdi olmadan çalışır ve başlık ekranından sonraki demoyu gösterir. Sistemin yerleşik çekirdeğinin yüklü olması gerekir.

                | Öğe | Varsayılan |
                | Başlangıç | Seçimden 0,3 saniye sonra (hızlı kaydırırken başlamaz) |
                | Hız | 4x |
                | Başlangıcı atla | İlk 10 saniye (logolar vb.) |
                | Yeniden başlama | 60 saniye sonra |
                | Ses / girdi | Yok (oyun kayıtlarına dokunulmaz) |

                Bu değerleri değiştirmek veya önizlemeyi kapatmak için "Ayarlar" → "Otomatik önizleme"yi kullanın.

                ## Anlık görüntüler
                - Önizleme sırasında sağ alttaki "Bu ekranı kaydet", o anı anlık görüntü olarak kaydeder
                - Bir oyuna sağ tıklayıp → "Bu sistem için anlık görüntüler oluştur…", sistemdeki her ROM'u arka planda başlatır ve ekranı belirli bir anda (varsayılan 30 saniye) kaydeder. Anlık görüntüsü olan oyunlar atlanabilir
                - Anlık görüntüler önizleme başlamadan önce ve ekranı değişmeyen oyunlarda gösterilir
                - Ayarlar klasöründe `snapshots\<sistem>\<başlık>.png` olarak kaydedilir

                > Önizleme veya anlık görüntü oluşturma sırasında bir oyun başlatmak önce önizlemeyi durdurur.

                # Çekirdekleri indirme ve güncelleme
                "Ayarlar" → "Yerleşik çekirdekleri indir / güncelle"yi açın.

                - Liste her çekirdek için sistemleri, boyutu ve durumu (yüklü değil / güncel / güncelleme var) gösterir
                - "Sistemlerimin çekirdekleri", "Yüklü olmayanlar", "Güncellemesi olanlar" gibi düğmelerle çekirdekleri seçip "İndir"e basın
                - "Tümünü güncelle", güncellemesi olan tüm çekirdekleri günceller

                > Çekirdekler resmî libretro sitesinden indirilir. Çalışan bir oyunun kullandığı çekirdek güncellenemez.

                # Sorun giderme
                | Sorun | Kontrol edilecekler |
                | Başlamıyor / "oyunu yükleyemedi" | Sistem BIOS gerektiriyorsa BIOS klasörünü kontrol edin. Başka bir çekirdek işe yarayabilir |
                | "OpenGL kullanılamıyor" | Çekirdek OpenGL kullanıyor (ör. N64). Ekran kartı sürücüsünü güncelleyin veya başka çekirdek seçin |
                | Ses cızırdıyor veya gecikiyor | "Oyun ayarları" → "Gelişmiş" → "Ses"te gecikmeyi artırın veya ses senkron düzeltmesini açın |
                | Görüntü takılıyor | V-Sync'i kapatın veya diğer uygulamaları kapatın. N64 gibi ağır çekirdekler hızlı bir bilgisayar ister |
                | Kumanda tepki vermiyor | Algılanan kumandalar "Oyun ayarları"nın üstünde listelenir. Yoksa yeniden bağlayın. İlk kumanda 1. oyuncudur |
                | Çözünürlük geri dönmüyor | Oyundan çıkın veya pencereye dönmek için `Esc`'ye basın |
                | İlk basış algılanmıyor | Bazı oyunlar açıldıktan sonra birkaç saniye girdi almaz. Biraz bekleyin |
                | Otomatik önizleme yok | Sistemin yerleşik çekirdeğinin yüklü ve "Ayarlar"da otomatik önizlemenin açık olduğunu kontrol edin. Uygulama arka plandayken duraklar |
                """,
            "id" => """
                # Memulai
                JPEmu Renamer merapikan ROM hasil dump Anda sendiri dan memungkinkan Anda langsung memainkannya – dengan emulator bawaan (core bawaan) atau emulator Anda sendiri (exe).

                ## Dari pengaturan sampai bermain
                - Awalnya belum ada sistem. Gunakan "+ Tambah sistem" di kiri bawah untuk membuat sistem dengan nama apa pun (mis. Famicom, NES)
                - Pilih sistem itu lalu atur folder ROM-nya di "Pengaturan sistem"
                - Di tab "Main", pilih sebuah game
                - Tekan "▶ Mainkan". Jika core belum terpasang, Anda akan ditanya apakah ingin mengunduhnya
                - Tekan `Esc` untuk kembali ke peluncur

                > Gunakan ROM yang Anda dump dari software milik Anda sendiri.

                # Pengaturan sistem
                Pilih sistem di kiri lalu buka "Pengaturan sistem" di kanan atas. Tambahkan sistem dengan "+ Tambah sistem". Memilih templat akan mengisi ekstensi, ikon, warna, dan core bawaan.

                | Item | Keterangan |
                | Nama sistem | Nama yang tampil di daftar |
                | Ikon / warna | Ikon di daftar sistem. Gambar sendiri (PNG/ICO/JPG) juga bisa |
                | File DAT | Daftar game untuk penggantian nama (format OfflineList). Tidak perlu jika hanya bermain |
                | Folder ROM | Folder berisi ROM. Pisahkan dengan `;` jika lebih dari satu |
                | Ekstensi | Ekstensi yang dibaca (mis. `.nes;.zip`) |
                | Cara menjalankan bawaan | Core bawaan atau emulator |
                | Core bawaan | Core untuk sistem ini. Dapatkan dengan "Unduh" / "Perbarui" |
                | Emulator / argumen | Dipakai saat bermain dengan emulator eksternal |

                ## Sistem yang butuh BIOS
                Famicom Disk System, Mega-CD, PC Engine CD-ROM², Saturn, Neo Geo, dan lainnya membutuhkan file BIOS. Nama file ditampilkan di bawah core bawaan pada "Pengaturan sistem". Taruh file itu di "Pengaturan permainan" → "Lanjutan" → "Folder BIOS" (bawaan: `system` di folder pengaturan).

                # Menjalankan game
                ## Cara menjalankan
                - Pilih game lalu tekan "▶ Mainkan"
                - Klik dua kali sebuah game
                - Pilih game lalu tekan `Enter`

                ## Mengganti cara menjalankan
                Klik kanan sebuah game lalu pilih "Jalankan dengan core bawaan" atau "Jalankan dengan emulator (exe)". Cara bawaan diatur di "Pengaturan sistem".

                ## Argumen emulator
                | Penanda | Diganti dengan |
                | `{rom}` | Jalur lengkap ROM |
                | `{romdir}` | Folder ROM |
                | `{romname}` | Nama file ROM tanpa ekstensi |

                # Kontrol
                ## Tata letak keyboard bawaan
                Nama tombol mengikuti tata letak Super Famicom (A di kanan, B di bawah).

                | Kontrol | Tombol |
                | Tombol arah | `↑` `↓` `←` `→` |
                | A / B | `X` / `Z` |
                | X / Y | `S` / `A` |
                | L / R | `Q` / `W` |
                | L2 / R2 | `E` / `R` |
                | Select / Start | `Shift kanan` / `Enter` |

                ## Kontroler
                Kontroler yang terhubung dikenali otomatis dan diberi tata letak standar: Xbox (XInput), kontroler USB umum (DirectInput), Switch Pro Controller, DualSense, dan lainnya. Pemain 1 memakai kontroler yang pertama terhubung, pemain 2 yang kedua. Stik kiri juga berfungsi sebagai tombol arah. Getaran berfungsi pada game yang mendukungnya.

                ## Pintasan
                | Aksi | Tombol | Kontroler |
                | Menu | `F1` | Tombol Guide |
                | Percepat (tahan) | `Tab` | |
                | Simpan state | `F2` | |
                | Muat state | `F4` | |
                | Slot − / + | `F6` / `F7` | |
                | Tangkapan layar | `F12` | |
                | Layar penuh hidup/mati | `F11` atau `Alt+Enter` | |
                | Jeda | `P` | |
                | Reset | `F10` | |
                | Keluar | `Esc` | |

                > Semua tombol bisa diubah di "Pengaturan permainan". Saat layar penuh, `Esc` kembali ke jendela terlebih dahulu.

                # Menu dalam game
                `F1` (atau tombol Guide di kontroler) membuka menu dan menjeda game. Gunakan `↑` `↓` untuk memilih, `Enter` (A) untuk konfirmasi, dan `Esc` (B) untuk menutup.

                | Item | Keterangan |
                | Lanjutkan | Menutup menu |
                | Simpan / muat state | Di slot saat ini |
                | Ganti slot | Berpindah slot |
                | Tangkapan layar | Menyimpan layar game sebagai PNG |
                | Layar penuh / jendela | Mengganti tampilan |
                | Pengaturan permainan… | Mengubah pengaturan saat bermain; langsung berlaku |
                | Reset | Memulai ulang game |
                | Keluar ke peluncur | Mengakhiri game |

                # Data simpanan dan save state
                ## Data simpanan (baterai)
                Simpanan yang Anda buat di dalam game disimpan otomatis (sekitar setiap 10 detik dan saat keluar) dan dimuat lagi lain kali.

                ## Save state
                Menyimpan saat persis di dalam game. `F2` menyimpan, `F4` memuat, `F6` / `F7` mengganti slot (bawaan 10 slot, 0–9).

                ## Lokasi
                | Jenis | Lokasi bawaan |
                | Data simpanan | `saves\<sistem>` di folder pengaturan |
                | Save state | `states\<sistem>` di folder pengaturan |
                | Tangkapan layar | `screenshots\<sistem>` di folder pengaturan |

                Folder pengaturan adalah `data` di sebelah exe, jadi seluruh folder bisa dibawa di flashdisk USB (`%APPDATA%\JPEmuRenamer` hanya dipakai jika folder exe tidak bisa ditulisi). Lokasi bisa diubah di "Pengaturan permainan".

                # Pengaturan permainan
                Buka lewat tombol "Pengaturan permainan" di tab Main, klik kanan pada game, menu dalam game, atau "Pengaturan" aplikasi.

                ## Semua, sistem, dan game
                Pengaturan bertumpuk dengan urutan "Semua → Sistem → Game". Pilih di atas level yang ingin diubah. Level yang lebih tinggi bisa menggantikan nilai level di bawahnya. Item yang digantikan ditandai ●, dan ↺ membatalkannya. Contoh: jendela untuk semua, layar penuh hanya untuk satu game.

                ## Tab "Dasar"
                | Kategori | Keterangan |
                | Kontroler & keyboard | Kontrol pemain 1. Klik item lalu tekan tombol (`Esc` membatalkan, `Delete` menghapus) |
                | Lokasi penyimpanan | Folder data simpanan, save state, dan tangkapan layar |
                | Video | Jendela/layar penuh, ukuran jendela (1x/2x/3x/sesuaikan), rasio aspek |
                | Audio | Volume, bisukan, perangkat keluaran |

                ## Tab "Lanjutan"
                | Kategori | Keterangan |
                | Kontroler & keyboard | Pemain 1–4, turbo dan kecepatannya, zona mati stik, pintasan. Kombinasi tombol (mis. `Alt+Enter`) didukung |
                | Lokasi penyimpanan | Subfolder (tidak ada/per sistem/per game), simpan di sebelah ROM, jumlah slot, folder BIOS |
                | Video | Resolusi dan refresh rate layar penuh, skala bilangan bulat, pemfilteran, shader (garis pindai/CRT), V-Sync |
                | Audio | Sample rate, mode keluaran (WASAPI bersama/eksklusif), latensi, koreksi sinkron audio |
                | Opsi core | Opsi milik core (mis. palet NES, rasio aspek, overclock). Muncul setelah game dijalankan sekali dengan core itu |

                "Setel ulang tab ini" mengembalikan tab ke nilai bawaan untuk level yang dipilih.

                # Pratinjau otomatis
                Di tab "Main", pilih game lalu tunggu sebentar – cuplikan game mulai diputar di kanan atas. Core bawaan berjalan tanpa suara dan input, dan menampilkan demo setelah layar judul. Core bawaan sistem harus sudah terpasang.

                | Item | Bawaan |
                | Mulai | 0,3 detik setelah dipilih (tidak saat menggulir cepat) |
                | Kecepatan | 4x |
                | Lewati awal | 10 detik pertama (logo, dll.) |
                | Ulang setelah | 60 detik |
                | Suara / input | Tidak ada (data simpanan tidak diubah) |

                Ubah nilai ini, atau matikan pratinjau, di "Pengaturan" → "Pratinjau otomatis".

                ## Cuplikan
                - Saat pratinjau, "Simpan layar ini" di kanan bawah menyimpan saat itu sebagai cuplikan
                - Klik kanan game → "Buat cuplikan untuk sistem ini…" menjalankan setiap ROM sistem di latar belakang dan menyimpan layar pada waktu tertentu (bawaan 30 detik). Game yang sudah punya cuplikan bisa dilewati
                - Cuplikan ditampilkan sebelum pratinjau dimulai dan pada game yang layarnya tidak bergerak
                - Disimpan sebagai `snapshots\<sistem>\<judul>.png` di folder pengaturan

                > Menjalankan game saat pratinjau atau pembuatan cuplikan akan menghentikan pratinjau terlebih dahulu.

                # Mengunduh dan memperbarui core
                Buka "Pengaturan" → "Unduh / perbarui core bawaan".

                - Daftar menampilkan sistem, ukuran, dan status setiap core (belum terpasang / terbaru / ada pembaruan)
                - Pilih core dengan "Core sistem saya", "Belum terpasang", "Ada pembaruan", dll., lalu tekan "Unduh"
                - "Perbarui semua" memperbarui semua core yang punya pembaruan

                > Core diunduh dari situs resmi libretro. Core yang dipakai game yang sedang berjalan tidak bisa diperbarui.

                # Pemecahan masalah
                | Masalah | Yang perlu diperiksa |
                | Tidak mau jalan / "tidak dapat memuat game" | Jika sistem butuh BIOS, periksa folder BIOS. Core lain mungkin berhasil |
                | "OpenGL tidak tersedia" | Core memakai OpenGL (mis. N64). Perbarui driver grafis atau pilih core lain |
                | Suara pecah atau tertinggal | Naikkan latensi atau aktifkan koreksi sinkron audio di "Pengaturan permainan" → "Lanjutan" → "Audio" |
                | Gerakan patah-patah | Matikan V-Sync atau tutup aplikasi lain. Core berat seperti N64 butuh PC yang cepat |
                | Kontroler tidak merespons | Kontroler yang dikenali tercantum di bagian atas "Pengaturan permainan". Sambungkan ulang jika tidak ada. Kontroler pertama adalah pemain 1 |
                | Resolusi tidak kembali | Keluar dari game atau tekan `Esc` untuk kembali ke jendela |
                | Tekanan pertama diabaikan | Beberapa game tidak menerima input selama beberapa detik setelah mulai. Tunggu sebentar |
                | Tidak ada pratinjau otomatis | Pastikan core bawaan sistem terpasang dan pratinjau otomatis aktif di "Pengaturan". Pratinjau dijeda saat aplikasi di latar belakang |
                """,
            "vi" => """
                # Bắt đầu
                JPEmu Renamer sắp xếp các ROM do chính bạn trích xuất và cho phép bạn chơi ngay – bằng trình giả lập tích hợp (lõi tích hợp) hoặc trình giả lập của riêng bạn (exe).

                ## Từ cài đặt đến chơi
                - Ban đầu chưa có hệ máy nào. Dùng "+ Thêm hệ máy" ở góc dưới bên trái để tạo hệ máy với tên tùy ý (ví dụ: Famicom, NES)
                - Chọn hệ máy đó và đặt thư mục ROM trong "Cài đặt hệ máy"
                - Ở thẻ "Chơi", chọn một game
                - Bấm "▶ Chơi". Nếu lõi chưa được cài, bạn sẽ được hỏi có muốn tải không
                - Bấm `Esc` để quay về trình khởi chạy

                > Hãy dùng ROM trích xuất từ phần mềm bạn sở hữu.

                # Cài đặt hệ máy
                Chọn hệ máy bên trái rồi mở "Cài đặt hệ máy" ở góc trên bên phải. Thêm hệ máy bằng "+ Thêm hệ máy". Chọn mẫu sẽ tự điền phần mở rộng, biểu tượng, màu và lõi tích hợp.

                | Mục | Mô tả |
                | Tên hệ máy | Tên hiển thị trong danh sách |
                | Biểu tượng / màu | Biểu tượng trong danh sách hệ máy. Có thể dùng ảnh riêng (PNG/ICO/JPG) |
                | Tệp DAT | Danh sách game dùng để đổi tên (định dạng OfflineList). Không cần nếu chỉ chơi |
                | Thư mục ROM | Thư mục chứa ROM. Nếu nhiều thì cách nhau bằng `;` |
                | Phần mở rộng | Phần mở rộng sẽ đọc (ví dụ `.nes;.zip`) |
                | Cách chạy mặc định | Lõi tích hợp hoặc trình giả lập |
                | Lõi tích hợp | Lõi dùng cho hệ máy này. Lấy bằng "Tải xuống" / "Cập nhật" |
                | Trình giả lập / tham số | Dùng khi chơi bằng trình giả lập bên ngoài |

                ## Hệ máy cần BIOS
                Famicom Disk System, Mega-CD, PC Engine CD-ROM², Saturn, Neo Geo và một số hệ khác cần tệp BIOS. Tên tệp hiển thị bên dưới lõi tích hợp trong "Cài đặt hệ máy". Hãy đặt chúng vào "Cài đặt chơi" → "Nâng cao" → "Thư mục BIOS" (mặc định: `system` trong thư mục cài đặt).

                # Chạy game
                ## Cách chạy
                - Chọn game rồi bấm "▶ Chơi"
                - Nhấp đúp vào một game
                - Chọn game rồi bấm `Enter`

                ## Đổi cách chạy
                Nhấp chuột phải vào game rồi chọn "Chạy bằng lõi tích hợp" hoặc "Chạy bằng trình giả lập (exe)". Cách mặc định được đặt trong "Cài đặt hệ máy".

                ## Tham số của trình giả lập
                | Ký hiệu | Được thay bằng |
                | `{rom}` | Đường dẫn đầy đủ của ROM |
                | `{romdir}` | Thư mục chứa ROM |
                | `{romname}` | Tên tệp ROM không có phần mở rộng |

                # Điều khiển
                ## Bố cục bàn phím mặc định
                Tên nút theo bố cục Super Famicom (A bên phải, B bên dưới).

                | Thao tác | Phím |
                | Phím hướng | `↑` `↓` `←` `→` |
                | A / B | `X` / `Z` |
                | X / Y | `S` / `A` |
                | L / R | `Q` / `W` |
                | L2 / R2 | `E` / `R` |
                | Select / Start | `Shift phải` / `Enter` |

                ## Tay cầm
                Tay cầm đã kết nối được nhận diện tự động và gán bố cục chuẩn: Xbox (XInput), tay cầm USB thông thường (DirectInput), Switch Pro Controller, DualSense và các loại khác. Người chơi 1 dùng tay cầm kết nối đầu tiên, người chơi 2 dùng tay cầm thứ hai. Cần trái cũng dùng được như phím hướng. Rung hoạt động trong các game có hỗ trợ.

                ## Phím tắt
                | Thao tác | Phím | Tay cầm |
                | Menu | `F1` | Nút Guide |
                | Tua nhanh (giữ) | `Tab` | |
                | Lưu nhanh | `F2` | |
                | Tải bản lưu nhanh | `F4` | |
                | Ô − / + | `F6` / `F7` | |
                | Chụp màn hình | `F12` | |
                | Bật/tắt toàn màn hình | `F11` hoặc `Alt+Enter` | |
                | Tạm dừng | `P` | |
                | Khởi động lại | `F10` | |
                | Thoát | `Esc` | |

                > Mọi phím và nút đều đổi được trong "Cài đặt chơi". Khi đang toàn màn hình, `Esc` sẽ quay về cửa sổ trước.

                # Menu trong game
                `F1` (hoặc nút Guide trên tay cầm) mở menu và tạm dừng game. Dùng `↑` `↓` để chọn, `Enter` (A) để xác nhận và `Esc` (B) để đóng.

                | Mục | Mô tả |
                | Quay lại game | Đóng menu |
                | Lưu nhanh / tải | Ở ô hiện tại |
                | Đổi ô | Chuyển giữa các ô |
                | Chụp màn hình | Lưu màn hình game thành PNG |
                | Toàn màn hình / cửa sổ | Đổi cách hiển thị |
                | Cài đặt chơi… | Đổi cài đặt khi đang chơi; áp dụng ngay |
                | Khởi động lại | Chơi lại từ đầu |
                | Về trình khởi chạy | Kết thúc game |

                # Dữ liệu lưu và lưu nhanh
                ## Dữ liệu lưu (pin)
                Những gì bạn lưu trong game được tự động lưu lại (khoảng mỗi 10 giây và khi thoát) và tải lại vào lần sau.

                ## Lưu nhanh
                Lưu đúng khoảnh khắc hiện tại của game. `F2` để lưu, `F4` để tải, `F6` / `F7` để đổi ô (mặc định 10 ô, từ 0 đến 9).

                ## Vị trí lưu
                | Loại | Vị trí mặc định |
                | Dữ liệu lưu | `saves\<hệ máy>` trong thư mục cài đặt |
                | Lưu nhanh | `states\<hệ máy>` trong thư mục cài đặt |
                | Ảnh chụp màn hình | `screenshots\<hệ máy>` trong thư mục cài đặt |

                Thư mục cài đặt là `data` cạnh tệp exe, nên bạn có thể mang cả thư mục trong USB (chỉ dùng `%APPDATA%\JPEmuRenamer` khi không ghi được vào thư mục của exe). Có thể đổi vị trí trong "Cài đặt chơi".

                # Cài đặt chơi
                Mở bằng nút "Cài đặt chơi" ở thẻ Chơi, nhấp chuột phải vào game, từ menu trong game hoặc từ "Cài đặt" của ứng dụng.

                ## Tất cả, hệ máy và game
                Cài đặt chồng lên nhau theo thứ tự "Tất cả → Hệ máy → Game". Chọn cấp muốn sửa ở phía trên. Cấp cao hơn có thể thay thế giá trị của cấp thấp hơn. Mục bị thay thế có dấu ●, và ↺ để hủy thay thế. Ví dụ: cửa sổ cho mọi thứ, toàn màn hình chỉ cho một game.

                ## Thẻ "Cơ bản"
                | Nhóm | Mô tả |
                | Tay cầm & bàn phím | Điều khiển của người chơi 1. Nhấp vào mục rồi bấm nút hoặc phím (`Esc` để hủy, `Delete` để xóa) |
                | Nơi lưu | Thư mục của dữ liệu lưu, lưu nhanh và ảnh chụp màn hình |
                | Hình ảnh | Cửa sổ/toàn màn hình, kích thước cửa sổ (1x/2x/3x/vừa màn hình), tỷ lệ khung hình |
                | Âm thanh | Âm lượng, tắt tiếng, thiết bị phát |

                ## Thẻ "Nâng cao"
                | Nhóm | Mô tả |
                | Tay cầm & bàn phím | Người chơi 1–4, turbo và tốc độ, vùng chết của cần, phím tắt. Hỗ trợ tổ hợp phím (ví dụ `Alt+Enter`) |
                | Nơi lưu | Thư mục con (không chia/theo hệ máy/theo game), lưu cạnh ROM, số ô lưu nhanh, thư mục BIOS |
                | Hình ảnh | Độ phân giải và tần số quét khi toàn màn hình, phóng theo số nguyên, lọc hình, shader (đường quét/CRT), V-Sync |
                | Âm thanh | Tần số lấy mẫu, chế độ phát (WASAPI dùng chung/độc quyền), độ trễ, hiệu chỉnh đồng bộ âm thanh |
                | Tùy chọn lõi | Tùy chọn riêng của lõi (ví dụ bảng màu NES, tỷ lệ khung hình, ép xung). Xuất hiện sau khi chạy game bằng lõi đó một lần |

                "Đặt lại thẻ này" đưa thẻ về giá trị mặc định ở cấp đang chọn.

                # Xem trước tự động
                Ở thẻ "Chơi", chọn một game và chờ một chút – cảnh trong game sẽ bắt đầu phát ở góc trên bên phải. Lõi tích hợp chạy không có âm thanh và điều khiển, hiển thị đoạn demo sau màn hình tiêu đề. Cần cài lõi tích hợp của hệ máy.

                | Mục | Mặc định |
                | Bắt đầu | 0,3 giây sau khi chọn (không bắt đầu khi đang cuộn nhanh) |
                | Tốc độ | 4x |
                | Bỏ qua đoạn đầu | 10 giây đầu (logo…) |
                | Phát lại sau | 60 giây |
                | Âm thanh / điều khiển | Không có (không ảnh hưởng dữ liệu lưu) |

                Đổi các giá trị này, hoặc tắt xem trước, trong "Cài đặt" → "Xem trước tự động".

                ## Ảnh chụp
                - Khi đang xem trước, "Lưu màn hình này" ở góc dưới bên phải lưu khoảnh khắc đó thành ảnh chụp
                - Nhấp chuột phải vào game → "Tạo ảnh chụp cho hệ máy này…" sẽ chạy lần lượt mọi ROM của hệ máy ở chế độ nền và lưu màn hình tại một thời điểm cố định (mặc định 30 giây). Có thể bỏ qua game đã có ảnh chụp
                - Ảnh chụp hiển thị trước khi xem trước bắt đầu và với các game có màn hình đứng yên
                - Được lưu thành `snapshots\<hệ máy>\<tên game>.png` trong thư mục cài đặt

                > Chạy game khi đang xem trước hoặc đang tạo ảnh chụp sẽ dừng xem trước trước.

                # Tải và cập nhật lõi
                Mở "Cài đặt" → "Tải / cập nhật lõi tích hợp".

                - Danh sách hiển thị hệ máy, dung lượng và trạng thái của từng lõi (chưa cài / mới nhất / có cập nhật)
                - Chọn lõi bằng "Lõi của hệ máy của tôi", "Chưa cài", "Có cập nhật"… rồi bấm "Tải"
                - "Cập nhật tất cả" cập nhật mọi lõi có bản mới

                > Lõi được tải từ trang chính thức của libretro. Không thể cập nhật lõi đang được game sử dụng.

                # Khắc phục sự cố
                | Vấn đề | Cần kiểm tra |
                | Không chạy được / "không tải được game" | Nếu hệ máy cần BIOS, hãy kiểm tra thư mục BIOS. Thử lõi khác cũng có thể được |
                | "Không dùng được OpenGL" | Lõi dùng OpenGL (ví dụ N64). Cập nhật driver đồ họa hoặc chọn lõi khác |
                | Âm thanh rè hoặc bị trễ | Tăng độ trễ hoặc bật hiệu chỉnh đồng bộ âm thanh trong "Cài đặt chơi" → "Nâng cao" → "Âm thanh" |
                | Hình bị giật | Tắt V-Sync hoặc đóng ứng dụng khác. Lõi nặng như N64 cần máy tính mạnh |
                | Tay cầm không phản hồi | Tay cầm được nhận diện sẽ hiện ở đầu "Cài đặt chơi". Nếu không thấy, hãy cắm lại. Tay cầm đầu tiên là người chơi 1 |
                | Độ phân giải không trở lại | Thoát game hoặc bấm `Esc` để quay về cửa sổ |
                | Lần bấm đầu không ăn | Một số game không nhận điều khiển trong vài giây sau khi khởi động. Hãy chờ một chút |
                | Không có xem trước tự động | Kiểm tra đã cài lõi tích hợp của hệ máy và đã bật xem trước tự động trong "Cài đặt". Xem trước tạm dừng khi ứng dụng chạy nền |
                """,
            "th" => """
                # เริ่มต้นใช้งาน
                JPEmu Renamer ช่วยจัดระเบียบ ROM ที่คุณดัมพ์มาเอง และให้คุณเล่นได้ทันที ด้วยอีมูเลเตอร์ในตัว (คอร์ในตัว) หรืออีมูเลเตอร์ของคุณเอง (exe)

                ## ตั้งแต่ตั้งค่าจนถึงเล่น
                - ตอนแรกยังไม่มีเครื่อง กด "+ เพิ่มเครื่อง" ที่มุมซ้ายล่างเพื่อสร้างเครื่องด้วยชื่อที่ต้องการ (เช่น Famicom, NES)
                - เลือกเครื่องนั้น แล้วตั้งโฟลเดอร์ ROM ใน "ตั้งค่าเครื่อง"
                - ในแท็บ "เล่น" ให้เลือกเกม
                - กด "▶ เล่น" ถ้ายังไม่ได้ติดตั้งคอร์ ระบบจะถามว่าจะดาวน์โหลดหรือไม่
                - กด `Esc` เพื่อกลับไปหน้าหลัก

                > โปรดใช้ ROM ที่ดัมพ์จากซอฟต์แวร์ที่คุณเป็นเจ้าของ

                # ตั้งค่าเครื่อง
                เลือกเครื่องทางซ้าย แล้วเปิด "ตั้งค่าเครื่อง" ที่มุมขวาบน เพิ่มเครื่องได้ด้วย "+ เพิ่มเครื่อง" เมื่อเลือกแม่แบบ ระบบจะใส่นามสกุลไฟล์ ไอคอน สี และคอร์ในตัวให้

                | รายการ | คำอธิบาย |
                | ชื่อเครื่อง | ชื่อที่แสดงในรายการ |
                | ไอคอน / สี | ไอคอนในรายการเครื่อง ใช้รูปของคุณเอง (PNG/ICO/JPG) ได้ |
                | ไฟล์ DAT | รายชื่อเกมสำหรับเปลี่ยนชื่อ (รูปแบบ OfflineList) ถ้าแค่เล่นก็ไม่ต้องตั้ง |
                | โฟลเดอร์ ROM | โฟลเดอร์ที่เก็บ ROM ถ้ามีหลายโฟลเดอร์ให้คั่นด้วย `;` |
                | นามสกุลไฟล์ | นามสกุลที่จะอ่าน (เช่น `.nes;.zip`) |
                | วิธีเปิดเริ่มต้น | คอร์ในตัวหรืออีมูเลเตอร์ |
                | คอร์ในตัว | คอร์ที่ใช้กับเครื่องนี้ ดาวน์โหลดด้วย "ดาวน์โหลด" / "อัปเดต" |
                | อีมูเลเตอร์ / อาร์กิวเมนต์ | ใช้เมื่อเล่นด้วยอีมูเลเตอร์ภายนอก |

                ## เครื่องที่ต้องใช้ BIOS
                Famicom Disk System, Mega-CD, PC Engine CD-ROM², Saturn, Neo Geo และอื่น ๆ ต้องใช้ไฟล์ BIOS ชื่อไฟล์จะแสดงใต้คอร์ในตัวใน "ตั้งค่าเครื่อง" ให้วางไฟล์ไว้ที่ "ตั้งค่าการเล่น" → "ขั้นสูง" → "โฟลเดอร์ BIOS" (ค่าเริ่มต้นคือ `system` ในโฟลเดอร์การตั้งค่า)

                # การเปิดเกม
                ## วิธีเปิด
                - เลือกเกมแล้วกด "▶ เล่น"
                - ดับเบิลคลิกที่เกม
                - เลือกเกมแล้วกด `Enter`

                ## เปลี่ยนวิธีเปิด
                คลิกขวาที่เกม แล้วเลือก "เล่นด้วยคอร์ในตัว" หรือ "เล่นด้วยอีมูเลเตอร์ (exe)" วิธีเริ่มต้นตั้งได้ใน "ตั้งค่าเครื่อง"

                ## อาร์กิวเมนต์ของอีมูเลเตอร์
                | ตัวแทน | แทนที่ด้วย |
                | `{rom}` | พาธเต็มของ ROM |
                | `{romdir}` | โฟลเดอร์ของ ROM |
                | `{romname}` | ชื่อไฟล์ ROM ที่ไม่มีนามสกุล |

                # การควบคุม
                ## ปุ่มคีย์บอร์ดเริ่มต้น
                ชื่อปุ่มเป็นไปตามการวางปุ่มแบบ Super Famicom (A อยู่ขวา B อยู่ล่าง)

                | การควบคุม | ปุ่ม |
                | ปุ่มทิศทาง | `↑` `↓` `←` `→` |
                | A / B | `X` / `Z` |
                | X / Y | `S` / `A` |
                | L / R | `Q` / `W` |
                | L2 / R2 | `E` / `R` |
                | Select / Start | `Shift ขวา` / `Enter` |

                ## จอย
                จอยที่เชื่อมต่อจะถูกตรวจพบอัตโนมัติและได้รับการกำหนดปุ่มมาตรฐาน ได้แก่ Xbox (XInput), จอย USB ทั่วไป (DirectInput), Switch Pro Controller, DualSense และอื่น ๆ ผู้เล่น 1 ใช้จอยที่เชื่อมต่อเป็นตัวแรก ผู้เล่น 2 ใช้ตัวที่สอง ก้านซ้ายใช้แทนปุ่มทิศทางได้ด้วย และการสั่นจะทำงานในเกมที่รองรับ

                ## ปุ่มลัด
                | การทำงาน | ปุ่ม | จอย |
                | เมนู | `F1` | ปุ่ม Guide |
                | เร่งความเร็ว (กดค้าง) | `Tab` | |
                | เซฟสเตต | `F2` | |
                | โหลดสเตต | `F4` | |
                | ช่อง − / + | `F6` / `F7` | |
                | ภาพหน้าจอ | `F12` | |
                | เปิด/ปิดเต็มจอ | `F11` หรือ `Alt+Enter` | |
                | หยุดชั่วคราว | `P` | |
                | รีเซ็ต | `F10` | |
                | ออก | `Esc` | |

                > เปลี่ยนปุ่มทั้งหมดได้ใน "ตั้งค่าการเล่น" เมื่อเต็มจออยู่ การกด `Esc` จะกลับเป็นหน้าต่างก่อน

                # เมนูในเกม
                กด `F1` (หรือปุ่ม Guide บนจอย) เพื่อเปิดเมนูและหยุดเกมชั่วคราว ใช้ `↑` `↓` เพื่อเลือก `Enter` (A) เพื่อยืนยัน และ `Esc` (B) เพื่อปิด

                | รายการ | คำอธิบาย |
                | กลับไปเล่น | ปิดเมนู |
                | เซฟสเตต / โหลดสเตต | ในช่องปัจจุบัน |
                | เปลี่ยนช่อง | สลับช่องเซฟสเตต |
                | ภาพหน้าจอ | บันทึกหน้าจอเกมเป็น PNG |
                | เต็มจอ / หน้าต่าง | สลับการแสดงผล |
                | ตั้งค่าการเล่น… | เปลี่ยนการตั้งค่าระหว่างเล่น มีผลทันที |
                | รีเซ็ต | เริ่มเกมใหม่ |
                | กลับไปหน้าหลัก | จบเกม |

                # ข้อมูลเซฟและเซฟสเตต
                ## ข้อมูลเซฟ (แบตเตอรี่)
                สิ่งที่คุณเซฟในเกมจะถูกบันทึกอัตโนมัติ (ประมาณทุก 10 วินาทีและตอนออก) และโหลดให้ในครั้งถัดไป

                ## เซฟสเตต
                บันทึกช่วงเวลาปัจจุบันของเกมไว้ทั้งหมด `F2` เพื่อเซฟ `F4` เพื่อโหลด `F6` / `F7` เพื่อเปลี่ยนช่อง (ค่าเริ่มต้น 10 ช่อง คือ 0–9)

                ## ที่เก็บไฟล์
                | ประเภท | ตำแหน่งเริ่มต้น |
                | ข้อมูลเซฟ | `saves\<เครื่อง>` ในโฟลเดอร์การตั้งค่า |
                | เซฟสเตต | `states\<เครื่อง>` ในโฟลเดอร์การตั้งค่า |
                | ภาพหน้าจอ | `screenshots\<เครื่อง>` ในโฟลเดอร์การตั้งค่า |

                โฟลเดอร์การตั้งค่าคือ `data` ข้าง exe จึงพกทั้งโฟลเดอร์ไปในแฟลชไดรฟ์ USB ได้ (ใช้ `%APPDATA%\JPEmuRenamer` เฉพาะเมื่อเขียนลงโฟลเดอร์ของ exe ไม่ได้) เปลี่ยนตำแหน่งได้ใน "ตั้งค่าการเล่น"

                # ตั้งค่าการเล่น
                เปิดได้จากปุ่ม "ตั้งค่าการเล่น" ในแท็บเล่น คลิกขวาที่เกม เมนูในเกม หรือ "การตั้งค่า" ของแอป

                ## ทั้งหมด เครื่อง และเกม
                การตั้งค่าซ้อนกันตามลำดับ "ทั้งหมด → เครื่อง → เกม" เลือกระดับที่ต้องการแก้ไขที่ด้านบน ระดับที่สูงกว่าสามารถแทนค่าของระดับที่ต่ำกว่าได้ รายการที่ถูกแทนค่าจะมี ● และ ↺ ใช้ยกเลิกการแทนค่า ตัวอย่าง: ทุกเกมใช้หน้าต่าง แต่เกมเดียวใช้เต็มจอ

                ## แท็บ "พื้นฐาน"
                | หมวด | คำอธิบาย |
                | จอยและคีย์บอร์ด | การควบคุมของผู้เล่น 1 คลิกที่รายการแล้วกดปุ่ม (`Esc` ยกเลิก `Delete` ล้าง) |
                | ที่เก็บไฟล์ | โฟลเดอร์ของข้อมูลเซฟ เซฟสเตต และภาพหน้าจอ |
                | ภาพ | หน้าต่าง/เต็มจอ ขนาดหน้าต่าง (1x/2x/3x/พอดีจอ) อัตราส่วนภาพ |
                | เสียง | ระดับเสียง ปิดเสียง อุปกรณ์เสียงออก |

                ## แท็บ "ขั้นสูง"
                | หมวด | คำอธิบาย |
                | จอยและคีย์บอร์ด | ผู้เล่น 1–4 เทอร์โบและความเร็ว ระยะไม่ตอบสนองของก้าน ปุ่มลัด รองรับปุ่มผสม (เช่น `Alt+Enter`) |
                | ที่เก็บไฟล์ | โฟลเดอร์ย่อย (ไม่แยก/แยกตามเครื่อง/แยกตามเกม) เก็บเซฟไว้ข้าง ROM จำนวนช่อง โฟลเดอร์ BIOS |
                | ภาพ | ความละเอียดและรีเฟรชเรตเมื่อเต็มจอ ขยายแบบจำนวนเต็ม การกรองภาพ เชดเดอร์ (เส้นสแกน/CRT) V-Sync |
                | เสียง | อัตราสุ่มตัวอย่าง โหมดเสียงออก (WASAPI แบบแชร์/แบบผูกขาด) ความหน่วง แก้ไขการซิงก์เสียง |
                | ตัวเลือกคอร์ | ตัวเลือกเฉพาะของคอร์ (เช่น พาเลตต์ NES อัตราส่วนภาพ โอเวอร์คล็อก) จะแสดงหลังจากเปิดเกมด้วยคอร์นั้นหนึ่งครั้ง |

                "รีเซ็ตแท็บนี้" จะคืนค่าเริ่มต้นของแท็บในระดับที่เลือก

                # ตัวอย่างอัตโนมัติ
                ในแท็บ "เล่น" ให้เลือกเกมแล้วรอสักครู่ ภาพจากเกมจะเริ่มเล่นที่มุมขวาบน คอร์ในตัวจะทำงานโดยไม่มีเสียงและไม่รับการควบคุม และแสดงเดโมที่ตามหลังหน้าชื่อเกม ต้องติดตั้งคอร์ในตัวของเครื่องนั้นก่อน

                | รายการ | ค่าเริ่มต้น |
                | เริ่ม | 0.3 วินาทีหลังเลือก (ไม่เริ่มขณะเลื่อนเร็ว) |
                | ความเร็ว | 4 เท่า |
                | ข้ามช่วงต้น | 10 วินาทีแรก (โลโก้ ฯลฯ) |
                | เริ่มใหม่หลังจาก | 60 วินาที |
                | เสียง / การควบคุม | ไม่มี (ไม่แตะข้อมูลเซฟ) |

                เปลี่ยนค่าเหล่านี้ หรือปิดตัวอย่าง ได้ที่ "การตั้งค่า" → "ตัวอย่างอัตโนมัติ"

                ## ภาพ
                - ระหว่างแสดงตัวอย่าง กด "บันทึกหน้าจอนี้" ที่มุมขวาล่างเพื่อบันทึกช่วงนั้นเป็นภาพ
                - คลิกขวาที่เกม → "สร้างภาพของเครื่องนี้…" จะเปิด ROM ทุกไฟล์ของเครื่องนั้นเบื้องหลังทีละไฟล์ แล้วบันทึกหน้าจอตามเวลาที่กำหนด (ค่าเริ่มต้น 30 วินาที) ข้ามเกมที่มีภาพแล้วได้
                - ภาพจะแสดงก่อนตัวอย่างเริ่ม และในเกมที่หน้าจอไม่เคลื่อนไหว
                - ภาพถูกบันทึกเป็น `snapshots\<เครื่อง>\<ชื่อเกม>.png` ในโฟลเดอร์การตั้งค่า

                > ถ้าเปิดเกมระหว่างแสดงตัวอย่างหรือระหว่างสร้างภาพ ตัวอย่างจะหยุดก่อน

                # ดาวน์โหลดและอัปเดตคอร์
                เปิด "การตั้งค่า" → "ดาวน์โหลด / อัปเดตคอร์ในตัว"

                - รายการจะแสดงเครื่อง ขนาด และสถานะของแต่ละคอร์ (ยังไม่ติดตั้ง / ล่าสุด / มีอัปเดต)
                - เลือกคอร์ด้วย "คอร์ของเครื่องฉัน" "ยังไม่ติดตั้ง" "มีอัปเดต" ฯลฯ แล้วกด "ดาวน์โหลด"
                - "อัปเดตทั้งหมด" จะอัปเดตทุกคอร์ที่มีอัปเดต

                > คอร์จะดาวน์โหลดจากเว็บไซต์ทางการของ libretro คอร์ที่เกมกำลังใช้อยู่อัปเดตไม่ได้

                # การแก้ปัญหา
                | ปัญหา | สิ่งที่ควรตรวจสอบ |
                | เปิดไม่ได้ / "โหลดเกมไม่ได้" | ถ้าเครื่องต้องใช้ BIOS ให้ตรวจโฟลเดอร์ BIOS ลองใช้คอร์อื่นก็อาจได้ |
                | "ใช้ OpenGL ไม่ได้" | คอร์ใช้ OpenGL (เช่น N64) อัปเดตไดรเวอร์การ์ดจอหรือเลือกคอร์อื่น |
                | เสียงแตกหรือดีเลย์ | เพิ่มความหน่วง หรือเปิดการแก้ไขการซิงก์เสียงใน "ตั้งค่าการเล่น" → "ขั้นสูง" → "เสียง" |
                | ภาพกระตุก | ปิด V-Sync หรือปิดแอปอื่น คอร์หนัก ๆ อย่าง N64 ต้องใช้เครื่องแรง |
                | จอยไม่ตอบสนอง | จอยที่ตรวจพบจะแสดงที่ด้านบนของ "ตั้งค่าการเล่น" ถ้าไม่มีให้เสียบใหม่ จอยตัวแรกคือผู้เล่น 1 |
                | ความละเอียดไม่กลับคืน | ออกจากเกม หรือกด `Esc` เพื่อกลับเป็นหน้าต่าง |
                | กดครั้งแรกไม่ติด | บางเกมไม่รับการควบคุมช่วงไม่กี่วินาทีหลังเริ่ม รอสักครู่ |
                | ไม่มีตัวอย่างอัตโนมัติ | ตรวจว่าติดตั้งคอร์ในตัวของเครื่องแล้ว และเปิดตัวอย่างอัตโนมัติไว้ใน "การตั้งค่า" ตัวอย่างจะหยุดเมื่อแอปอยู่เบื้องหลัง |
                """,
            _ => PlayEn
        };
    }
}
